/*
 * Menu commands, button-bar layout and database work for the main sales form. Menu actions such as
 * PrevTrans, GotoVoidTrans and the import methods change CurrScreenLayout, CurrTransType or
 * CurrTransState and then call SetButtonBarState, which reads those fields to choose the visible
 * tab, title and buttons. Every query shares the one cnnMySql connection and cmmMySql command, so
 * commands here overwrite each other's CommandText and Parameters and must run one after another.
 * A timer tick checks that connection and reopens it when lost, and grid edit events store the
 * prior cell values and refuse edits the user's rights don't allow.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using MySql.Data;
using Microsoft.Win32;

namespace Program
{
    public partial class frmMain : Form, IDisposable
    {
        #region Menu Options

        /// <summary>
        /// Opens the previous-transactions list for the default invoice type: cash invoices when
        /// defaultInvType is CashInvoice, account invoices for any other value.
        /// </summary>
        public void PrevTrans()
        {
            // Saves the current type before it is replaced below, so PrevTransType holds whatever
            // type was active when the list was opened.
            PrevTransType = CurrTransType;
            if (defaultInvType == DefaultInvoiceType.CashInvoice)
            {
                CurrTransType = transType.cash_inv;
                prev_CashInvoices();
                btnTransSearchSelection.Text = "Cash Invoices  ";
            }
            else
            {
                CurrTransType = transType.acc_inv;
                prev_AccInvoices();
                btnTransSearchSelection.Text = "Account Invoices  ";
            }

            // State and layout must be set before SetButtonBarState runs, because that method
            // picks the TransSearch case from CurrScreenLayout; calling it earlier would redraw
            // the old layout.
            CurrTransState = transState.search;
            CurrScreenLayout = screenLayout.TransSearch;
            // Restyles the selector as a drop-down button, with its text left-aligned beside the
            // Down image.
            btnTransSearchSelection.Image = Sales.Properties.Resources.Down;
            btnTransSearchSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            btnTransSearchSelection.FlatAppearance.BorderSize = 2;
            SetButtonBarState();
        }

        /// <summary>
        /// Lists saved quotations of this company so one can be imported: the grid is cleared first
        /// so old rows don't mix with the new ones, and only the 200 newest rows with TransID &gt;=
        /// 0 are loaded, newest date first.
        /// </summary>
        public void ImportQuote()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            LoadPreviousTransactions(string.Format("SELECT * FROM quotations WHERE CompanyID = {0} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200",
                                                    companyID));
        }

        /// <summary>
        /// Same as ImportQuote but reads the proforma_invoices table; at most 200 rows, newest
        /// first.
        /// </summary>
        public void ImportProforma()
        {
            PrepareSearchScreen();
            grdTransSearch.Rows.Clear();
            LoadPreviousTransactions(string.Format("SELECT * FROM proforma_invoices WHERE CompanyID = {0} AND TransID >= 0 ORDER BY `Date` DESC LIMIT 200",
                                                    companyID));
        }
                
        /// <summary>
        /// Shows the right-hand flyout on its printer-override page, with the same top and a height
        /// three pixels less than this form's.
        /// </summary>
        public void OverridePrinter()
        {
            Rightflyout.Top = this.Top;
            // Left is set to the sum of the two widths, not to an offset from this form's own
            // Left.
            Rightflyout.Left = Rightflyout.Width + this.Width;
            Rightflyout.Height = this.Height - 3;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutPrinterOverride;
            Rightflyout.lblFlyOutHeading.Text = "Override Printer";
            // Close and OK are hidden, so the flyout is left through the printer-override page's
            // own controls.
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = false;
            // Shown only when not yet visible; if it is already open it simply changes page and
            // keeps focus handling below.
            if (!Rightflyout.Visible) Rightflyout.Show(this);
            Rightflyout.btnPrinterOverride_Printer.Focus();
        }

        /// <summary>
        /// Returns true only when the current row passes three checks in order, showing a message
        /// for the first one that fails: the item has a Max Discount above zero, the client has no
        /// fixed override rule, and the item is not on promotion.
        /// </summary>
        public bool CanGiveDiscount()
        {
            bool retVal = false;
            bool maxDiscValid = false;
            decimal maxDisc = 0;
            // Reads the edited text of the current row's Max Discount cell; when it isn't a number
            // TryParse leaves maxDisc at 0. E.g. "5" gives 5 and passes, while "" or "abc" gives 0
            // and fails.
            decimal.TryParse(grdTrans[cMaxDiscount.Index, grdTrans.CurrentRow.Index].EditedFormattedValue.ToString(), out maxDisc);
            // Zero or a negative value counts as "no discount allowed", the same as an empty cell.
            if (maxDisc > 0) maxDiscValid = true;

            if (!maxDiscValid)
            {
                ShowMessage("Discount is currently not allowed for this item", "You have not specified a discount value in the 'Max Discount' field for this item." +
                        "\nEdit this item's details, provide a Max. Discount value, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);

            }
            else if (OverrideRule != overrideRules.normal)
            {
                ShowMessage("Discount not allowed.", "This client is already on a fixed Profit or Discount %.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
            else if (grdTrans[cIsOnPromotion.Index, grdTrans.CurrentRow.Index].EditedFormattedValue.ToString() == "1")
            {
                ShowMessage("Discount not allowed.", "This item is already on promotion.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
            else
                retVal = true;
            return retVal;
        }

        public void OpenDrawer()
        {
            OpenCashDrawer();
        }

        /// <summary>
        /// Reprints the last saved transaction through the flyout. LastTransID, LastTransType and
        /// lastTransClientID are kept only in memory, and DoTrans_Payout sets them, so nothing can
        /// be reprinted until a transaction has been saved in this run.
        /// </summary>
        public void ReprintLastTrans()
        {
            // LastTransID stays 0 until a transaction is saved; in that case the user gets a
            // message instead of a print.
            if (LastTransID > 0)
            {
                // The document must be prepared before PrintDocument is called, since printing
                // uses what PrepareDocument loaded for this ID, type, client and company.
                Rightflyout.PrepareDocument(LastTransID, LastTransType, lastTransClientID, companyID);
                Rightflyout.PrintDocument(LastTransType, false);
            }
            else
            {
                ShowMessage("No transaction to print", "This feature only saves the last transaction while the program is open." +
                            "\r\n" + "  Please do a transaction then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
            }
        }

        /// <summary>
        /// Removes the selected line only when the grid is visible and its current cell isn't being
        /// edited, so removal never interrupts an edit in progress.
        /// </summary>
        public void RemoveSelGridLine()
        {
            if (grdTrans.Visible & !grdTrans.CurrentCell.IsInEditMode)
                RemoveSelectedGridItem();
        }

        /// <summary>
        /// Inserts an empty row at the current row's index, which pushes the current row down one
        /// place.
        /// </summary>
        public void InsertGridLine()
        {
            grdTrans.Rows.Insert(grdTrans.CurrentRow.Index, new object[] { });
        }

        /// <summary>
        /// Clears the current work on the visible tab. On the main tab the invoice is voided and
        /// the flyout's selected transaction reset; on the payouts tab the payout fields are
        /// cleared; on any other tab the screen goes back to choosing a transaction type.
        /// </summary>
        public void GotoVoidTrans()
        {
            if (tabMain.SelectedTab == pMain)
            {
                VoidTransaction_Invoice();
                // Resets the flyout's selected transaction to 0 so a later print or import doesn't
                // pick up the voided one.
                Rightflyout.selTransID = 0;
                // Account invoices, quotations and proformas need a client. When clientID_Invoice
                // is still 0 after voiding, the client search is opened at once; other types go
                // straight to the first grid cell.
                if (CurrTransType == transType.acc_inv | CurrTransType == transType.qtn | CurrTransType == transType.prof)   
                {
                    if (clientID_Invoice == 0) btnClientSearch.PerformClick();
                }
                else
                {
                    grdTrans.CurrentCell = grdTrans[0, 0];
                    grdTrans.Focus();
                }
            }
            else if (tabMain.SelectedTab == pPayouts)
            {
                ClearPayoutDetails();
                txtPayOutAmount.Focus();
            }
            else
            {
                // The TransChoose case in SetButtonBarState turns this into the choose tab with
                // its own Prev/Next buttons.
                CurrTransType = transType.choose;
                CurrScreenLayout = screenLayout.TransChoose;
                SetButtonBarState();
            }
        }

        /// <summary>
        /// Scans all running processes and, for each one whose name matches the string below,
        /// passes its main window handle to ShowWindow with 3 and then to SetForegroundWindow. If
        /// several processes match, each is handled in turn; if none match, nothing happens.
        /// </summary>
        public void GotoMainMenu()
        {
            System.Diagnostics.Process[] p = System.Diagnostics.Process.GetProcesses();
            for (int i = 0; i < p.Length; i++)
            {
                System.Diagnostics.Process process = p[i];
                if (process.ProcessName == "PPOS")
                {
                    ShowWindow(process.MainWindowHandle, 3);
                    SetForegroundWindow(process.MainWindowHandle);
                }
            }
        }

#endregion Menu Options

        #region Button Bar
        /// <summary>
        /// Redraws the menu bar, title and selected tab for CurrScreenLayout. It reads
        /// CurrTransType, CurrTransState and the rights flags too, so callers must set those fields
        /// before calling it.
        /// </summary>
        public void SetButtonBarState()
        {
            //Close all buttons first
            tlpMenu.Visible = false;
            // Every button and divider is hidden first and each case below turns on only what its
            // layout needs, so nothing shown by the previous layout lingers. A layout with no case
            // keeps everything hidden.
            btnTools.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            lblDivider1.Visible = false;
            lblDivider2.Visible = false;
            btnAdd.Visible = false;
            btnEdit.Visible = false;
            btnRemove.Visible = false;
       
            // Several layouts share the pTransSearch tab; they differ only in title and in whether
            // Next is shown.
            switch (CurrScreenLayout)
            {
                case screenLayout.Main:
                    #region Transaction Screen
                    // Price and total columns are reset to visible on every entry, because the
                    // I.B.T. branch below hides them and would otherwise leave them hidden for the
                    // next type.
                    cUnitPrice.Visible = true;
                    cTotal.Visible = true;
                    // The discount column needs both flags; either one false hides it.
                    cDiscount.Visible = doSalesDiscount & AllowDiscount;
                    // The title is chosen from the transaction type, with "(Edit)" added when
                    // CurrTransState is edit; quotations and proformas use the configurable names
                    // in QuotationDefaultName and ProformaDefaultName.
                    if (CurrTransType == transType.qtn)
                    {
                        if (CurrTransState == transState.edit)
                            lblMenuTitle.Text = string.Format("{0} (Edit)  ", QuotationDefaultName);
                        else
                            lblMenuTitle.Text = string.Format("{0}   ", QuotationDefaultName);
                    }
                    else if (CurrTransType == transType.prof)
                    {
                        if (CurrTransState == transState.edit)
                            lblMenuTitle.Text = string.Format("{0} (Edit)  ", ProformaDefaultName);
                        else
                            lblMenuTitle.Text = string.Format("{0}   ", ProformaDefaultName);
                    }
                    else if (CurrTransType == transType.cash_inv)
                    {
                        if (CurrTransState == transState.edit)
                            lblMenuTitle.Text = "Cash Invoice (Edit)  ";
                        else
                            lblMenuTitle.Text = "Cash Invoice   ";
                    }
                    else if (CurrTransType == transType.acc_inv)
                    {
                        if (CurrTransState == transState.edit)
                            lblMenuTitle.Text = "Account Invoice (Edit)  ";
                        else
                            lblMenuTitle.Text = "Account Invoice   ";
                    }
                    else if (CurrTransType == transType.ibt)
                    {
                        if (CurrTransState == transState.edit)
                            lblMenuTitle.Text = "I.B.T. (Edit)  ";
                        else
                            lblMenuTitle.Text = "I.B.T.   ";
                        // An I.B.T. has no prices, so unit price, total and discount columns are
                        // hidden whatever the discount flags say.
                        cUnitPrice.Visible = false;
                        cTotal.Visible = false;
                        cDiscount.Visible = false;
                    }

                    tlpMenu.Visible = true;
                    btnTools.Visible = true;
                    // On the transaction screen Next is an OK button and Tools is shown; btnTools
                    // is turned on only in this layout.
                    btnPrev.Image = Sales.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Visible = true;
                    btnNext.Image = Sales.Properties.Resources.OK;
                    btnNext.Text = "OK";

                    tabMain.SelectedTab = pMain;
                    // Focus goes to the grid so the user can start typing item codes at once.
                    grdTrans.Focus();
                    break;
#endregion Transaction Screen                
                
                case screenLayout.TransChoose:
                    #region Transaction Choose
                    lblMenuTitle.Text = programName;
                    tlpMenu.Visible = true;

                    // Before the first page has loaded, Prev keeps its normal "Prev" look; after
                    // firstPageLoaded it becomes a Close button on this screen.
                    if (!firstPageLoaded)
                    {
                        btnPrev.Text = "Prev";
                        btnPrev.Image = Sales.Properties.Resources.Previous;
                    }
                    else
                    {
                        btnPrev.Image = Sales.Properties.Resources.Close;
                        btnPrev.Text = "Close";
                    }
                    btnPrev.Visible = true;
                    
                    // Next appears on the choose screen only in the retail version; otherwise it
                    // stays hidden from the reset at the top.
                    if (isRetailVersion)
                    {
                        btnNext.Image = Sales.Properties.Resources.Next;
                        btnNext.Text = "Next";
                        btnNext.Visible = true;
                    }
                    tabMain.SelectedTab = pTransChoose;
                    break;
#endregion Transaction Choose

                case screenLayout.ClientSearch:
                    #region Client Search
                    lblMenuTitle.Text = "Choose a Client";
                    tlpMenu.Visible = true;
                    btnPrev.Image = Sales.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = Sales.Properties.Resources.Next;
                    btnNext.Text = "Next";
                    btnNext.Visible = true;

                    // Add, Edit and Remove plus their divider appear only when the user may manage
                    // clients.
                    if (manageClients)
                    {
                        lblDivider1.Visible = true;
                        btnAdd.Visible = true;
                        btnEdit.Visible = true;
                        btnRemove.Visible = true;
                    }

                    tabMain.SelectedTab = pClientSearch;
                    break;
#endregion Client Search

                case screenLayout.ItemSearch:
                    #region Item Search
                    lblMenuTitle.Text = "Choose an Item";
                    tlpMenu.Visible = true;
                    btnPrev.Image = Sales.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = Sales.Properties.Resources.Next;
                    btnNext.Text = "Next";
                    btnNext.Visible = true;

                    // Same rule for items: the management buttons need manageItems.
                    if (manageItems)
                    {
                        lblDivider1.Visible = true;
                        btnAdd.Visible = true;
                        btnEdit.Visible = true;
                        btnRemove.Visible = true;
                    }

                    tabMain.SelectedTab = pItemSearch;
                    break;
#endregion Item Search

                // The previous-transactions list offers Prev only; a row is opened from the list
                // itself, not from a Next button.
                case screenLayout.TransSearch:
                    #region Transaction Search
                    tlpMenu.Visible = true;
                    btnPrev.Image = Sales.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    lblMenuTitle.Text = "Prev. Transactions";
                    tabMain.SelectedTab = pTransSearch;
                    break;
#endregion Transaction Search

                case screenLayout.TransReturnSelectedTrans:
                    #region Show Transaction Details
                    // Only makes the title visible; its text stays as the previous layout left it.
                    lblMenuTitle.Visible = true;
                    tlpMenu.Visible = true;
                    btnPrev.Image = Sales.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = Sales.Properties.Resources.OK;
                    btnNext.Text = "OK";
                    btnNext.Visible = true;

                    tabMain.SelectedTab = pTransRefundItemSelect;
                    break;
#endregion Show Transaction Details

                case screenLayout.TransReturnSearch:
                    #region Return Transaction Search
                    // No title is set here, so the one from the previous layout stays in place.
                    tlpMenu.Visible = true;
                    btnPrev.Image = Sales.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = Sales.Properties.Resources.Next;
                    btnNext.Text = "Next";
                    btnNext.Visible = true;
                    tabMain.SelectedTab = pTransSearch;
                    break;
#endregion Return Transaction Search

                case screenLayout.TransSearch_Refund:
                    #region Refund transaction Search
                    tlpMenu.Visible = true;
                    btnPrev.Image = Sales.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = Sales.Properties.Resources.Next;
                    btnNext.Text = "Next";
                    btnNext.Visible = true;
                    tabMain.SelectedTab = pTransSearch;
                    lblMenuTitle.Text = "Cash Refund";
                    break;
#endregion Refund transaction Search

                case screenLayout.Trans_Import:
                    #region Transaction Search
                    lblMenuTitle.Text = "Import Transactions";
                    tlpMenu.Visible = true;
                    btnPrev.Image = Sales.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = Sales.Properties.Resources.Next;
                    btnNext.Text = "Next";
                    btnNext.Visible = true;
                    tabMain.SelectedTab = pTransSearch;
                    break;
#endregion Transaction Search

                case screenLayout.Trans_Payout:
                    #region Transaction Search
                    lblMenuTitle.Text = "Payout";
                    tlpMenu.Visible = true;
                    btnPrev.Image = Sales.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = Sales.Properties.Resources.OK;
                    btnNext.Text = "OK";
                    btnNext.Visible = true;
                    tabMain.SelectedTab = pPayouts;
                    break;
#endregion Transaction Search
            }
        }
        #endregion Button Bar

        #region Database Functions
        /// <summary>
        /// Returns 1 when the connection opens, or the MySqlException error number when it fails;
        /// other exception types aren't caught and reach the caller.
        /// </summary>
        private int ConnectToDB(string server, string port,string database, string username, string password)
        {
            string MyConString =  string.Format("server={0};port={1};database={2};uid={3};pwd={4}",
                                                       server, port, database, username, password);
            try
            {
                // An open connection is closed first, because the connection string can't be
                // replaced while it is open.
                if (cnnMySql.State == ConnectionState.Open)  cnnMySql.Close();
                cnnMySql.ConnectionString = MyConString;
                cnnMySql.Open();                
                // The shared command is bound again so later queries run on the reopened
                // connection.
                cmmMySql.Connection = cnnMySql;

                return 1;
            }
            catch (MySql.Data.MySqlClient.MySqlException ex)
            {
                return ex.Number;
            }
        }

        #endregion Database Functions
        #region DoTrans

        /// <summary>
        /// Saves a payout from the payout screen's fields. It returns "|" followed by the new
        /// number on success, e.g. "|42", and the error text on failure, so callers can tell the
        /// two apart by the leading "|".
        /// </summary>
        private string DoTrans_Payout()
        {
            Cursor = Cursors.WaitCursor;
            // The next number is the company's highest TransID plus one, or 1 when the company has
            // no payouts yet, since MAX gives NULL and IFNULL turns that into 1. E.g. highest 41
            // gives 42.
            cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM payouts WHERE CompanyID = " + companyID;
            int transNr = Convert.ToInt32(cmmMySql.ExecuteScalar());
            // The bare row is inserted before the transaction starts, so it stays in the table
            // even when the update below is rolled back; the catch block then writes the error
            // into this row's Reason.
            cmmMySql.CommandText = string.Format("INSERT INTO payouts SET CompanyID = {0}, TransID = {1}", companyID, transNr);
            cmmMySql.ExecuteNonQuery();
            // The transaction covers only the UPDATE that fills in the details.
            MySql.Data.MySqlClient.MySqlTransaction myTrans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = myTrans;
            try
            {
                #region Bill
                System.Text.StringBuilder str = new System.Text.StringBuilder();
                // The date is formatted into the SQL text as yyyy-MM-dd HH:mm:ss from the local
                // clock, while user-entered fields go in as parameters below.
                str.AppendFormat("Date = '{0}', ", System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                str.Append("AmountPaid = @AmountPaid, ");
                str.Append("VATamount = @VATamount, ");
                str.Append("PaymentMethod = @PaymentMethod, ");
                str.Append("Reason = @Reason, ");
                str.Append("RelatedNo = @RelatedNo, ");
                str.Append("SalesRep = @SalesRep, ");
                str.AppendFormat("CompanyID = '{0}'", companyID);

                cmmMySql.Parameters.Clear();
                // Spaces are stripped from the amounts, so a value typed as "1 250.00" is sent as
                // "1250.00".
                cmmMySql.Parameters.AddWithValue("@AmountPaid", this.txtPayOutAmount.Text.Replace(" ", ""));
                cmmMySql.Parameters.AddWithValue("@VATamount", this.txtVatAmount.Text.Replace(" ", ""));
                cmmMySql.Parameters.AddWithValue("@PaymentMethod", btnPayOutPaymentMethod.Text);
                cmmMySql.Parameters.AddWithValue("@Reason", btnPayOutReason.Text);
                cmmMySql.Parameters.AddWithValue("@RelatedNo", txtPayOutRelNo.Text);
                // The sales rep is recorded only in multi-user mode; otherwise an empty string is
                // stored.
                cmmMySql.Parameters.AddWithValue("@SalesRep", isMultiUser ? currentUserName : string.Empty);
                cmmMySql.CommandText = string.Format("UPDATE payouts SET {0} WHERE TransID = {1} AND CompanyID = {2}", str.ToString(), transNr, companyID);

                cmmMySql.ExecuteNonQuery();
                myTrans.Commit();
                // These feed ReprintLastTrans; a payout has no client, so the client ID is 0.
                LastTransID = transNr;
                lastTransClientID = 0;
                LastTransType = transType.payout;
                return ("|" + transNr.ToString());
            }
            #endregion Bill
            catch (Exception e)
            {
                // After the rollback the placeholder row still exists, and its Reason is set to
                // the exception message so the failed payout stays on record.
                myTrans.Rollback();
                string retVal = string.Empty;

                try
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@Reason", e.Message);
                    cmmMySql.CommandText = string.Format("UPDATE payouts SET Reason = @Reason WHERE TransID = {0} AND CompanyID = {1}",
                    transNr, companyID);
                    cmmMySql.ExecuteNonQuery();
                    retVal = e.Message;
                }
                catch (MySql.Data.MySqlClient.MySqlException ex)
                {
                    cmmMySql.Parameters.Clear();
                    // On a database error the message is retried with single quotes changed to
                    // backticks. If that write fails too, the failure is ignored and the returned
                    // text is the error of the first Reason update, not the original one.
                    cmmMySql.Parameters.AddWithValue("@Reason", e.Message.Replace("'", "`"));
                    cmmMySql.CommandText = string.Format("UPDATE payouts SET Reason = @Reason WHERE TransID = {0} AND CompanyID = {1}",
                        transNr, companyID);
                    try
                    {
                        cmmMySql.ExecuteNonQuery();
                    }
                    catch (MySql.Data.MySqlClient.MySqlException)
                    {
                    }
                    retVal = ex.Message;
                }

                return retVal;
            }
            finally
            {
                // Runs on both paths, so no parameters are left on the shared command for the next
                // query and the wait cursor is always reset once the transaction starts.
                cmmMySql.Parameters.Clear();
                Cursor = Cursors.Default;
            }
        }

        
        #endregion DoTrans

        #region Control Events

        /// <summary>
        /// Timer check of the database link. While connected it runs a light query so a dropped
        /// link throws; while disconnected it tries to reopen with the stored settings. Either
        /// failure lands in the catch, which marks the link lost so the next tick tries to
        /// reconnect.
        /// </summary>
        private void tConnectionStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isConnected)
                {
                    cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
                    // The result is unused; the query only proves the connection still answers.
                    string retVal = Convert.ToString(cmmMySql.ExecuteScalar());
                }                
                else
                {
                    string MyConString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}",
                                                       serverName, portName, databaseName, userName, password);
                    if (cnnMySql.State == ConnectionState.Open) cnnMySql.Close();
                    cnnMySql.ConnectionString = MyConString;
                    cnnMySql.Open();
                    cmmMySql.Connection = cnnMySql;
                    isConnected = true;
                    // A successful reconnect hides the message and mask shown when the link was
                    // lost.
                    FrmMessage.Hide();
                    frmMask.Hide();
                }
            }
            catch (Exception)
            {
                // The warning isn't shown again while the mask is visible, which stops each tick
                // from raising it anew, and isn't shown while the form is minimized.
                if (!frmMask.Visible && this.WindowState != FormWindowState.Minimized)
                {
                    ShowMessage("Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away as soon as a connection is established, or click Close to quit PPOS",
                       string.Empty, string.Empty, false, false, true, MessageColor.Red);
                }
                isConnected = false;
            }
        }

        /// <summary>
        /// Runs the item lookup when an item code is typed, but only on a real row (RowIndex &gt;=
        /// 0) and only while the cell is in edit mode, so values set from code don't trigger it.
        /// </summary>
        private void grdTrans_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            if (e.ColumnIndex == cItemCode.Index & e.RowIndex >= 0 & grdTrans.IsCurrentCellInEditMode)
            {
                // The edit is committed first so the cell's Value holds the typed code before
                // FindItem reads it.
                grdTrans.EndEdit();
                FindItem(grdTrans[cItemCode.Index, grdTrans.CurrentCell.RowIndex].Value.ToString(), false);
            }
        }

        /// <summary>
        /// Records each cell's value before editing into the matching prev field, and cancels edits
        /// the user may not make. Every column except Item Code and Description can be edited only
        /// on a row that already has an item code.
        /// </summary>
        private void grdTrans_CellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
        {
            if (e.ColumnIndex == cItemCode.Index) //ItemCode
                prevItemCode = grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
            else if (e.ColumnIndex == cDescription.Index) //Description
            {
                prevDescription = grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                // The old description is saved even when the edit is then cancelled because
                // changeDescription is false.
                if (!changeDescription) e.Cancel = true;
            }
            else if (e.ColumnIndex == cQty.Index) //Qty
            {
                if (grdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                    prevQty = grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                else
                    e.Cancel = true;
            }
            else if (e.ColumnIndex == cDiscount.Index) //Discount
            {
                if (grdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    prevDiscount = grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    // CanGiveDiscount reads the current row and shows its own message, so a
                    // refusal needs only the cancel here.
                    if (!CanGiveDiscount())            
                        e.Cancel = true;
                }
                else e.Cancel = true;
            }
            else if (e.ColumnIndex == cUnitPrice.Index) //Unit Price
            {
                if (grdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    prevUnitPrice = grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    // Price limits apply only in multi-user mode; a single user, or one with
                    // changeSellingPrice, may always edit the price of a row that has an item
                    // code.
                    if (isMultiUser)
                    {
                        if (!changeSellingPrice)
                        {
                            // With an override password set, the edit is allowed only after the
                            // flyout reports the password correct; otherwise it is cancelled and
                            // the password screen opened. With no password set, the edit is simply
                            // refused.
                            if (priceOverridePassword.Length > 0)
                            {
                                if (!Rightflyout.isPasswordCorrect)
                                {
                                    e.Cancel = true;
                                    ShowPasswordScreen();
                                }
                            }
                            else
                            { 
                                e.Cancel = true;
                            }
                        }
                    }
                }
                else
                    e.Cancel = true;
            }
            else if (e.ColumnIndex == cTotal.Index) //Total
            {
                // Total uses the same rights check as Unit Price, since changing the total also
                // changes the selling price.
                if (grdTrans[cItemCode.Index, e.RowIndex].EditedFormattedValue.ToString().Length > 0)
                {
                    prevTotal = grdTrans[e.ColumnIndex, e.RowIndex].EditedFormattedValue.ToString();
                    if (isMultiUser)
                    {
                        if (!changeSellingPrice)
                        {
                            if (priceOverridePassword.Length > 0)
                            {
                                if (!Rightflyout.isPasswordCorrect)
                                {
                                    e.Cancel = true;
                                    ShowPasswordScreen();
                                }
                            }
                            else
                            {
                                e.Cancel = true;
                            }                            
                        }
                    }
                }
                else
                    e.Cancel = true;
            }
        }

        /// <summary>
        /// Opens the flyout's password page. The flyout's top matches this form's, its height is
        /// three pixels less, and its Left is the sum of the two widths.
        /// </summary>
        private void ShowPasswordScreen()
        {
            Rightflyout.Top = this.Top;
            Rightflyout.Left = this.Width + Rightflyout.Width;
            Rightflyout.Height = this.Height - 3;
            Rightflyout.lblPasswordError.Visible = false;
            // Masking is turned off so the hint word "Password" reads as plain text until the user
            // starts typing.
            Rightflyout.txtPassword.UseSystemPasswordChar = false;
            Rightflyout.txtPassword.Text = "Password";
            // Tells the flyout it was opened for a password check, so it knows which caller its OK
            // button is answering.
            Rightflyout.flyOutReason = frmFlyOut.Caller.Password;
            Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutPassword;
            Rightflyout.lblFlyOutHeading.Text = "Password required...";
            Rightflyout.btnClose.Visible = false;
            Rightflyout.btnOK.Visible = true;
            Rightflyout.Show(this);
        }

        #endregion Control Events
    }
}
