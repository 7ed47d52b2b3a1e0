/*
 * Handles screen switching, the database connection and editing in the purchase grid for the main
 * purchases form. PrepareScreenLayout turns each ScreenLayout value into a title, a PrepareNavBar
 * call and a TabControl page. It reads shared form state such as transType, transState,
 * supplierState and the permission flags, and it fills some labels on the page it opens.
 * ConnectToDB and the TConnectionStatus_Tick timer share mySqlConnection, cmmMySql and
 * isConnected. A tick tests a live connection, and after a failed test later ticks reconnect and
 * close the lost-connection message. The GrdTrans handlers filter keystrokes in numeric columns,
 * decide before an edit starts whether a cell may be edited and save its old value, and pass a
 * typed item code to FindItem.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Data.SqlClient;
using System.Linq;
using System.Net.Mail;
using System.Windows.Forms;
using MySql.Data.MySqlClient;

namespace Program {
    public partial class FrmMain : Form {

        #region Screen Layouts
        /// <summary>
        /// Called each time the form moves to another screen. Each case picks a title, sets up the
        /// nav bar and selects a tab page. A value with no case leaves the form as it is.
        /// </summary>
        private void PrepareScreenLayout(ScreenLayout screenLayout) {

            // Stays empty for cases that set no title, such as TransConfirm and some values of the
            // state fields, so PrepareNavBar then gets an empty title.
            string formTitle = string.Empty;
            switch (screenLayout) {
                case ScreenLayout.MainMenu:
                    formTitle = programName;
                    
                    // On the first page the left button is Close; once another page has been
                    // shown, the same slot becomes Prev.
                    if (firstPageLoaded){
                        PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Close, "Close", true, false, false, false,
                            false, false, false, Purchases.Properties.Resources.parent, "More", false);}
                    else {
                        PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false,
                            false, false, false, Purchases.Properties.Resources.parent, "More", false);}
                    TabControl.SelectedTab = TabPage_MainMenu;
                    break;
                case ScreenLayout.TransCommon:
                    // Purchase orders keep the label "Ref. / Order No", while cash and account
                    // purchases use "Invoice No".
                    if (transType == TransType.PurchaseOrder){
                        if (transState == TransState.Edit) formTitle = "Purchase Order (Edit)"; else formTitle = "Purchase Order";
                        lblInvoiceNo.Text = "Ref. / Order No";}
                    else if (transType == TransType.CashPurchase){
                        if (transState == TransState.Edit) formTitle = "Cash Purchase (Edit)  "; else formTitle = "Cash Purchase   ";
                        lblInvoiceNo.Text = "Invoice No";
                        // When the business is not VAT registered, the tax rate column is shown
                        // and made editable for cash purchases. This case never hides it again, so
                        // it stays visible until other code changes it.
                        if(!isVatRegistered){
                            cTaxRate.Visible = true;
                            cTaxRate.ReadOnly = false;}}
                    else if (transType == TransType.CreditPurchase){
                        if (transState == TransState.Edit) formTitle = "Acc. Purchase (Edit)  "; else formTitle = "Acc. Purchase   ";
                        lblInvoiceNo.Text = "Invoice No";
                        if (!isVatRegistered){
                            cTaxRate.Visible = true;
                            cTaxRate.ReadOnly = false;}}
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false,
                            false, true, false, Purchases.Properties.Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_TransMain;
                    // A new transaction with no invoice number yet puts the cursor in that box;
                    // otherwise the cursor goes to the item grid.
                    if (TxtTrans_InvoiceNo.Text.Length==0) TxtTrans_InvoiceNo.Focus(); else GrdTrans.Focus();
                    break;
                case ScreenLayout.SupplierSearch:
                    formTitle = "Choose a Supplier";
                    // Payments, journals, purchase orders and claims only choose an existing
                    // supplier, so they never get the extra flags (the sixth to eighth and the
                    // eleventh). Other types get those flags only when manageSuppliers is set.
                    if (transType == TransType.Payment || transType == TransType.Journal || transType == TransType.PurchaseOrder || transType == TransType.Claims) PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    else{
                        if (manageSuppliers) PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, true, true, true, false, false, true, Purchases.Properties.Resources.Next, "Next", true);
                        else PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);}                        
                    TabControl.SelectedTab = TabPage_SupplierSearch;
                    break;
                case ScreenLayout.SupplierInfo:
                    // Any supplierState other than Add or Edit leaves the title empty.
                    if      (supplierState == SupplierState.Add)       formTitle = "New Supplier";
                    else if (supplierState == SupplierState.Edit)      formTitle = "Update Supplier";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_SupplierDetails;
                    break;
                case ScreenLayout.ItemSearch:
                    formTitle = "Choose an Item";                   
                    // Claims only choose an item, so the extra flags are given only for other
                    // transaction types, and only when managePurchasesItems is set.
                    if (transType == TransType.Claims) PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    else {
                        if (managePurchasesItems) PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, true, true, true, false, false, true, Purchases.Properties.Resources.Next, "Next", true);
                        else PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);}
                    TabControl.SelectedTab = TabPage_ItemSearch;
                    break;
                case ScreenLayout.ItemInfo:
                    if (itemState == ItemState.Add) formTitle = "New Item"; else if (itemState == ItemState.Edit) formTitle = "Update Item";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_ItemDetails;
                    break;
                case ScreenLayout.TransDetails:
                    formTitle = "Trans Details";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_TransDetails;
                    break;
                // Payments list outstanding transactions; all other types list earlier ones.
                case ScreenLayout.TransSearch:
                    if (transType == TransType.Payment) formTitle = "Outstanding Transactions"; else formTitle = "Previous Transactions";
                    // PrepareNavBar is called only for the five states tested here. For any other
                    // transState the tab page changes but the nav bar keeps its previous setup.
                    if (transState == TransState.Add) {
                        PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    } else if (transState == TransState.Edit) {
                        PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    } else if (transState == TransState.Search) {
                        // Plain search and item history pass false as the last argument, unlike
                        // add and edit. Bookmarks also turn on the seventh flag.
                        PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", false);
                    } else if (transState == TransState.SearchBookmarks) {
                        formTitle = "Saved Bookmarks";
                        PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, true, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    } else if (transState == TransState.ItemHistory) {
                        formTitle = "Item History";
                        PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", false);
                    }
                    TabControl.SelectedTab = TabPage_TransSearch;
                    break;
                case ScreenLayout.TransReturnSelectedTrans:
                    if (transType == TransType.CashReturn) formTitle = "Cash Return"; else if (transType == TransType.DebitNote) formTitle = "Debit Note";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_TransReturn;
                    break;
                // The import screen reuses TabPage_TransSearch. It relabels
                // BtnTransSearchSelection as a purchase order search and removes its image, so
                // other screens that use this page must set that button again.
                case ScreenLayout.TransImport:
                    formTitle = "Import Transactions";
                    BtnTransSearchSelection.Text = "Search Purchase Orders";
                    BtnTransSearchSelection.Image = null;
                    formTitle = "Import Transactions";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_TransSearch;
                    break;
                case ScreenLayout.Claims:
                    // formTitle is still empty here. The heading is written straight to
                    // LblNavBar_Title in each branch below.
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.OK, "OK", true);
                    // A new claim lets the user pick the supplier, item and quantity, and hides
                    // the status and reference fields. Any other state locks those choices and
                    // shows status and reference, so the claim can be finalized.
                    if (transState == TransState.Add) {
                        LblNavBar_Title.Text = "Claim";
                        BtnClaim_ChooseSupplier.Enabled = true;
                        BtnClaim_ChooseItem.Enabled = true;
                        TxtClaim_Qty.Enabled = true;
                        lblClaim_Status.Visible = false;
                        BtnClaim_Status.Visible = false;
                        BtnClaim_Status.Text = "awaiting response";
                        lblClaim_RefNo.Visible = false;
                        TxtClaim_RefNo.Visible = false;
                    } else {
                        LblNavBar_Title.Text = "Claim - Finalize";
                        BtnClaim_ChooseSupplier.Enabled = false;
                        BtnClaim_ChooseItem.Enabled = false;
                        TxtClaim_Qty.Enabled = false;
                        lblClaim_Status.Visible = true;
                        BtnClaim_Status.Visible = true;
                        lblClaim_RefNo.Visible = true;
                        TxtClaim_RefNo.Visible = true;
                    }
                    TabControl.SelectedTab = TabPage_Claims;
                    BtnClaim_ChooseSupplier.Focus();
                    break;
                case ScreenLayout.TransSearch_Claims:
                    if (transType == TransType.Claims) formTitle = "Finalize a Claim";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_TransSearch;
                    break;
                case ScreenLayout.Journal:
                    formTitle = "Journal";
                    // The journal's supplier comes from supplierName_Journal and
                    // supplierID_Journal, not from the purchase supplier. The details are cleared
                    // before the totals are filled.
                    LblJournalTitle.Text = supplierName_Journal;
                    ClearJournalDetials();
                    // The current amount owed is formatted to two decimals. The "due after" label
                    // starts at the same value until an amount is entered.
                    LblJournal_CurrentTotDue.Text = FormatToDecimal(GetTotOwingForSelSupplier(supplierID_Journal).ToString(), 2, false);
                    LblJournal_TotDueAfter.Text = LblJournal_CurrentTotDue.Text;
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_TransJournal;
                    TxtJournal_Amount.Focus();
                    break;
                case ScreenLayout.Payment:
                    if (transState == TransState.Add) formTitle = "New Payment"; else if (transState == TransState.Edit) formTitle = "Update Payment";
                    // The payment method rows are loaded first, so the cash and supplier branches
                    // below work on a filled GrdPayments.
                    LoadPaymentMethods(GrdPayments, tlpAddPayment);
                    // A cash purchase is paid at the till. Its amount due comes from the
                    // transaction total, and the statement note is hidden.
                    if (transType == TransType.CashPurchase) {
                        LblPaymentHeading.Text = String.Format("{0} {1} {2}", GetFriendlyNameForTransType(transType, string.Empty), Environment.NewLine, BtnTrans_SupplierSearch.Text);
                        lblPaymentStatementNote.Visible = false;
                        txtPaymentStatementNote.Visible = false;
                        // The spaces are removed before conversion, and Convert.ToDecimal then
                        // parses with the current culture. Any other non-numeric text in the total
                        // label throws here.
                        decimal totPaymentDue = Convert.ToDecimal(LblTrans_Total.Text.Replace(" ", ""));
                        BtnTotDue.Text = FormatToDecimal(totPaymentDue.ToString(), 2, false);
                    } else {
                        // The supplier name is read from the current row of GrdSuppliers, so a
                        // supplier row must be current when this screen opens.
                        LblPaymentHeading.Text = "Payment to Creditor" + Environment.NewLine + GrdSuppliers[cSupplierName.Index, GrdSuppliers.CurrentCell.RowIndex].Value.ToString();
                        lblPaymentStatementNote.Visible = true;
                        txtPaymentStatementNote.Visible = true;
                        txtPaymentStatementNote.Text = string.Empty;
                        //put in a discount entry as this is a payment to a supplier.
                        GrdPayments.Rows.Add(new Object[] { DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"), "Discount", "0.00" });
                        // The grid height grows by 40 per row on top of 45. For example, three
                        // method rows plus the discount row give 45 + 40 × 4 = 205.
                        GrdPayments.Height = 45 + (40 * (GrdPayments.Rows.Count));
                        // A supplier payment is due the total shown on the
                        // outstanding-transactions search.
                        BtnTotDue.Text = LblTransSearchTotDue.Text;
                    }
                    // Nothing is paid yet, so the difference starts equal to the total due.
                    lblTotDifference.Text = BtnTotDue.Text;
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_AddPayment;
                    // The cursor starts in the amount column of the first row. This needs at least
                    // one row, which the discount row makes sure of for supplier payments.
                    GrdPayments.CurrentCell = GrdPayments[cPaymentsAmountPaid.Index, 0];
                    GrdPayments.Focus();
                    break;
                case ScreenLayout.TransConfirm:
                    string titleString = string.Empty;

                    // For account purchases and purchase orders, the confirm total repeats the
                    // transaction total. For claims, the same label shows claims_itemCode instead.
                    if (transType == TransType.CreditPurchase){
                        // Format item {0} is used twice, so Environment.NewLine is put in at both
                        // places where it appears.
                        if (transState == TransState.Add) titleString = String.Format("Confirm New Account Purchase {0} for {0} {1}", Environment.NewLine, BtnTrans_SupplierSearch.Text);
                        else if (transState == TransState.Edit) titleString = "Confirm Account Purchase Update for " + BtnTrans_SupplierSearch.Text;
                        LblTransConfirm_Total.Text = LblTrans_Total.Text; }
                    else if (transType == TransType.PurchaseOrder) {
                        if (transState == TransState.Add) titleString = String.Format("Confirm New Purchase Order {0} for {0} {1}", Environment.NewLine, BtnTrans_SupplierSearch.Text);
                        else if (transState == TransState.Edit) titleString = "Confirm Purchase Order Update for " + BtnTrans_SupplierSearch.Text;
                        LblTransConfirm_Total.Text = LblTrans_Total.Text; }
                    else if (transType == TransType.Claims) {
                        if (transState == TransState.Add) titleString = "Confirm New Claim ";
                        else if (transState == TransState.Edit) titleString = "Finalize Claim";
                        LblTransConfirm_Total.Text = claims_itemCode; }
                
                    LblTransConfirm_Title.Text = titleString;
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_TransConfirm;
                    break;
                case ScreenLayout.SelectedTransOptions:
                    formTitle = "Transaction Options";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", false);
                    TabControl.SelectedTab = TabPage_SelectedTransOptions;
                    break;
                case ScreenLayout.EmailTo:
                    formTitle = "Email To";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.OK, "OK", true);
                    TabControl.SelectedTab = TabPage_EmailTo;
                    txtEmailTo.Focus();
                    break;
                case ScreenLayout.ExportTo:
                    formTitle = "Export To";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", false);
                    TabControl.SelectedTab = TabPage_TransExport;
                    BtnPrinterOverride_Printer.Focus();
                    break;
                case ScreenLayout.PrinterOverride:
                    formTitle = "Printer Override";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", false);
                    TabControl.SelectedTab = TabPage_PrinterOverride;
                    BtnPrinterOverride_Printer.Focus();
                    break;
                case ScreenLayout.AltCodes:
                    formTitle = "Alternative Codes";
                    PrepareNavBar(true, formTitle, Purchases.Properties.Resources.Previous, "Prev", true, false, false, false, false, false, false, Purchases.Properties.Resources.Next, "Next", true);
                    TabControl.SelectedTab = TabPage_AltCodes;
                    GrdAltSupplierCodes.Focus();
                    break;
            }
        }
        #endregion

        #region Connection
        /// <summary>
        /// Returns 1 after a successful open. When the open throws a MySqlException, it returns
        /// that exception's Number instead. Other exceptions are not caught here.
        /// </summary>
        private int ConnectToDB(string server, string port, string database, string username, string password) {
            // The values are put into the string just as given, with no escaping, so each one must
            // be free of the ';' separator.
            string connectionString = String.Format("server={0};port={1};database={2};uid={3};pwd={4}", server, port, database, username, password);
            try {
                // An open connection is closed first, because the connection string can only be
                // replaced while the connection is closed.
                if (mySqlConnection.State == System.Data.ConnectionState.Open) mySqlConnection.Close();
                mySqlConnection.ConnectionString = connectionString;
                mySqlConnection.Open();
                cmmMySql.Connection = mySqlConnection;
                return 1;
            }
            catch (MySqlException ex) {
                return ex.Number;
            }
        }
        

        /// <summary>
        /// Each tick does one of two things. While isConnected is true, it checks the link with a
        /// small query. While it is false, it tries to open the connection again with the stored
        /// settings.
        /// </summary>
        private void TConnectionStatus_Tick(System.Object sender, System.EventArgs e) {
            try {
                if (isConnected) {
                    // The query result is not used. Only the round trip matters, because a dropped
                    // server makes ExecuteScalar throw and sends the tick to the catch block.
                    cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
                    String val = Convert.ToString( cmmMySql.ExecuteScalar() );
                } else {
                    // Uses the same connection string format as ConnectToDB, built from the stored
                    // server, port, database and login fields.
                    string connectionString = String.Format("server={0};port={1};database={2};uid={3};pwd={4}", serverName, portName, databaseName, userName, passWord);
                    if (mySqlConnection.State == System.Data.ConnectionState.Open) mySqlConnection.Close();
                    mySqlConnection.ConnectionString = connectionString;
                    mySqlConnection.Open();
                    cmmMySql.Connection = mySqlConnection;
                    isConnected = true;
                    // This hides the connection lost message shown by an earlier failed tick, ended
                    // as its buttons end it so that the form is enabled again.
                    if (frmMessage.Visible) frmMessage.DialogResult = DialogResult.Cancel;
                    frmMessage.Hide();
                }
            }
            catch (Exception ) {
                // After a failure, later ticks take the reconnect branch instead of the query.
                isConnected = false;
                // No new message is shown while one is already up or the window is minimized, so
                // repeated failures do not stack message boxes.
                if (frmMessage.Visible || this.WindowState == FormWindowState.Minimized) { 
                } else {
                    // Shown after this tick returns, so that later ticks run and reconnect while it is up.
                    BeginInvoke((Action)(() => ShowMessage("Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away as soon as a connection is established, or click Close to quit PPOS", string.Empty, string.Empty, false, false, true, MessageColor.Red)));
                }
            }
        }
        #endregion

        #region Data Grids

        /// <summary>
        /// Runs each time a cell in GrdTrans starts editing. It hooks key filtering onto the
        /// editing control that is shown.
        /// </summary>
        private void GrdTrans_EditingControlShowing(object sender, DataGridViewEditingControlShowingEventArgs e) {
            e.Control.KeyPress += new KeyPressEventHandler(GrdTrans_KeyPress);
        }

        /// <summary>
        /// Filters keys only in the quantity, discount, unit price, total, margin and selling price
        /// columns. Other columns take any key. In the filtered columns, digits and control keys
        /// always pass, '.' and '-' follow the rules below, and every other character is blocked.
        /// </summary>
        private void GrdTrans_KeyPress(object sender, KeyPressEventArgs e) {
            if (GrdTrans.CurrentCell.ColumnIndex == cQty.Index || GrdTrans.CurrentCell.ColumnIndex == cDiscount.Index
                || GrdTrans.CurrentCell.ColumnIndex == cUnitPrice.Index || GrdTrans.CurrentCell.ColumnIndex == cTotal.Index
                || GrdTrans.CurrentCell.ColumnIndex == cMargin.Index || GrdTrans.CurrentCell.ColumnIndex == cSellingPrice.Index) {
                if (e.KeyChar == '.') {
                    // The whole edited text is checked, not the caret position. For example, with
                    // "12.5" in the cell a second '.' is blocked, even when the first one is
                    // selected and about to be replaced.
                    if (GrdTrans.CurrentCell.EditedFormattedValue.ToString().Contains('.')) e.Handled = true;
                }
                else if (e.KeyChar == '-') {
                    // In the quantity column, a minus sign is allowed only once and only when
                    // allowNegativeQtys is set.
                    if (GrdTrans.CurrentCell.ColumnIndex == cQty.Index) {  //charAdded qty
                        if (GrdTrans.CurrentCell.EditedFormattedValue.ToString().Contains('-')) {
                            e.Handled = true;
                        } else {
                            if(allowNegativeQtys) e.Handled = false; else e.Handled = true;
                        }
                    } else if (GrdTrans.CurrentCell.ColumnIndex == cDiscount.Index) e.Handled = true;
                    else if (GrdTrans.CurrentCell.ColumnIndex == cUnitPrice.Index || GrdTrans.CurrentCell.ColumnIndex == cTotal.Index) {
                        // A negative price or total is allowed only in single-user mode, and only
                        // on a row whose cIsProduct cell reads "0". Everywhere else '-' is blocked
                        // in these columns.
                        if (!isMultiUser & GrdTrans[cIsProduct.Index, GrdTrans.CurrentCell.RowIndex].EditedFormattedValue.ToString() == "0") e.Handled = false;     //single user mode no restrictions.
                        else e.Handled = true;}
                    else e.Handled = true;
                }
                else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar)) {
                    e.Handled = true;
                }
            }
        }

        /// <summary>
        /// Set while CellValueChanged commits an item code edit, so the same event, raised again
        /// from inside EndEdit, does not start a second lookup.
        /// </summary>
        bool isEndingGridEdit = false;

        private void GrdTrans_CellValueChanged(object sender, DataGridViewCellEventArgs e) {
            // Acts only on the item code column of a real row while that cell is being edited, and
            // only when no commit is already in progress.
            if (e.ColumnIndex == cItemCode.Index & e.RowIndex >= 0 & GrdTrans.IsCurrentCellInEditMode & !isEndingGridEdit) {
                // The typed code is read before the edit is committed: Mono raises this event
                // before it stores the typed text in Value, after Enter has already moved to the
                // next row, and again from inside EndEdit while the cell is still in edit mode
                // (the flag keeps that inner call from looping). The item goes to the edited row.
                string typedCode = GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString();
                isEndingGridEdit = true;
                // The flag is set before EndEdit and cleared after the current cell is moved back
                // to the edited row. FindItem then runs once, with the text saved before the
                // commit.
                GrdTrans.EndEdit();
                GrdTrans.CurrentCell = GrdTrans[cItemCode.Index, e.RowIndex];
                isEndingGridEdit = false;
                FindItem(typedCode);
            }
        }

        /// <summary>
        /// Decides before each edit whether it may go ahead. When it may, the cell's current text
        /// is saved in the matching prev field. Setting e.Cancel stops the edit before the editing
        /// control appears.
        /// </summary>
        private void GrdTrans_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e) {
            if (e.ColumnIndex == cItemCode.Index) {
                // Prices depend on the supplier, so item codes cannot be typed until a supplier is
                // chosen. The edit is cancelled even when the user opens the supplier search.
                if (supplierID_Purchase == 0) {
                    if (ShowMessage("Choose a supplier first", "Please choose a supplier to reflect the correct prices in the grid.\nWould you like to choose one now?", "&OK", "&No", true, true, false, MessageColor.Blue) == MessageReturn.OK) {
                        BtnTrans_SupplierSearch.PerformClick();
                    }
                    e.Cancel = true;
                } else prevItemCode = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            } else if (e.ColumnIndex == cDescription.Index) {
                // prevDescription is saved for every description edit, including ones that are
                // cancelled below.
                prevDescription = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                // The permission check runs only on rows that already have an item code;
                // description cells on empty rows stay editable. Any value other than "0" in a
                // per-row flag counts as true.
                if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0) {
                    // A non-manager with item override allowed gets the per-row flags. Otherwise
                    // changeDescription and addToDescription keep the values they already had.
                    if (!isManager & allow_Item_UserOverride) {
                        changeDescription = GrdTrans[cChangeDescription.Index, e.RowIndex].EditedFormattedValue.ToString() == "0" ? false : true;
                        addToDescription = GrdTrans[cAddToDescription.Index, e.RowIndex].EditedFormattedValue.ToString() == "0" ? false : true;
                    }                    
                    // The description can be edited directly only when changeDescription is true.
                    // addToDescription alone, or neither flag, cancels the edit.
                    if (changeDescription) { e.Cancel = false; 
                    } else if (addToDescription) { e.Cancel = true; 
                    } else {
                        if (!changeDescription) e.Cancel = true;
                        else if (String.Compare(GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString(), "NSI", true) == 0) e.Cancel = true;
                    }
                }
            } else if (e.ColumnIndex == cQty.Index) {
                // Quantity, discount, unit price and total can be edited only on a row that has an
                // item code. Each one saves its old text before the edit.
                if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)  prevQty = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                else e.Cancel = true;
            } else if (e.ColumnIndex == cDiscount.Index) {
                if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0) { 
                    prevDiscount = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                }
                else e.Cancel = true;
            } else if (e.ColumnIndex == cUnitPrice.Index || e.ColumnIndex == cTotal.Index) {
                if (GrdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0) {
                    if (e.ColumnIndex == cUnitPrice.Index) prevUnitPrice = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    else if (e.ColumnIndex == cTotal.Index) prevTotal = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                }
                else e.Cancel = true;
            } else if (e.ColumnIndex == cTaxRate.Index) {
                // Unlike the other columns, the tax rate check looks at the tax rate cell itself.
                // An empty rate cell cannot be edited, and a filled one has its old value saved.
                if (GrdTrans[cTaxRate.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0) {
                    prevTaxRate = GrdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                }
                else e.Cancel = true;
            }
        }
        #endregion
    }
}
