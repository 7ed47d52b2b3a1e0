/*
 * Drives the main form's top button bar and the routines behind it: it switches between the
 * transaction choice, cashup, deposit, cheques and search screens, saves the entry on screen, and
 * lists earlier transactions for editing. Navigation state lives in CurrScreenLayout and
 * CurrTransState; the click handlers set them and then call SetButtonBarState, which selects the
 * matching tab and buttons. Every database step goes through one shared MySQL command and reader,
 * so each routine sets CommandText, clears its parameters after use and closes its reader before
 * the next query runs. A timer probes the connection and reopens it from stored connection fields
 * after a failure, and the search screen hands a chosen row's ID to a flyout for further options.
 */
using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Drawing;
using System.Net.NetworkInformation;
using MySql.Data.MySqlClient;
using System.Data;
using MyControls;
using FastReport;
using System.Security.Cryptography;

namespace Program
{
    public partial class frmMain : Form
    {
        #region routine functions

        /// <summary>
        /// Rebuilds the bar from CurrScreenLayout: every control is hidden first, then each case
        /// turns back on only what its screen uses and selects its tab, so no button from the
        /// previous screen is left showing. Because btnTools is hidden here on every call, any
        /// visibility set for it elsewhere lasts only until the next layout change. A layout not
        /// listed in the switch leaves the bar hidden and the selected tab unchanged.
        /// </summary>
        public void SetButtonBarState()
        {
            tlpMenu.Visible = false;
            btnTools.Visible = false;
            btnPrev.Visible = false;
            btnNext.Visible = false;
            lblDivider1.Visible = false;
            lblDivider2.Visible = false;
            btnAdd.Visible = false;
            btnEdit.Visible = false;
            btnRemove.Visible = false;

            switch (CurrScreenLayout)
            {
                case screenLayout.TransChoose:
                    lblMenuTitle.Text = programName;
                    tlpMenu.Visible = true;
                    // Before the first page has loaded the back button reads "Prev"; after that
                    // the choice screen turns it into "Close". btnPrev_Click recognises the close
                    // action by this caption alone, so changing the text changes what the button
                    // does.
                    if (!firstPageLoaded)
                    {
                        btnPrev.Text = "Prev";
                        btnPrev.Image = CashUp.Properties.Resources.Previous;
                    }
                    else
                    {
                        btnPrev.Image = CashUp.Properties.Resources.Close;
                        btnPrev.Text = "Close";
                    }
                    btnPrev.Visible = true;
                    tabMain.SelectedTab = pTransChoose;
                    break;
                case screenLayout.CashUp:
                    // The title depends on CurrTransState, so that state must be set before this
                    // is called; only edit adds the "(Edit)" suffix and any other state shows the
                    // plain title.
                    if (CurrTransState == transState.edit) lblMenuTitle.Text = "CashUp (Edit)  ";
                    else lblMenuTitle.Text = "CashUp   ";
                    tlpMenu.Visible = true;
                    btnTools.Visible = true;
                    btnPrev.Image = CashUp.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = CashUp.Properties.Resources.OK;
                    btnNext.Text = "OK";
                    btnNext.Visible = true;
                    tabMain.SelectedTab = pCashUp;
                    break;
                case screenLayout.Deposit:
                    if (CurrTransState == transState.edit) lblMenuTitle.Text = "Deposit (Edit)  ";
                    else lblMenuTitle.Text = "Deposit   ";
                    tlpMenu.Visible = true;
                    btnTools.Visible = true;
                    btnPrev.Image = CashUp.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = CashUp.Properties.Resources.OK;
                    btnNext.Text = "OK";
                    btnNext.Visible = true;
                    tabMain.SelectedTab = pDeposit;
                    break;
                case screenLayout.Cheques:
                    if (CurrTransState == transState.edit) lblMenuTitle.Text = "Cheques Issued (Edit)  ";
                    else lblMenuTitle.Text = "Cheques Issued   ";
                    tlpMenu.Visible = true;
                    btnTools.Visible = true;
                    btnPrev.Image = CashUp.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    btnNext.Image = CashUp.Properties.Resources.OK;
                    btnNext.Text = "OK";
                    btnNext.Visible = true;
                    tabMain.SelectedTab = pCheques;
                    break;
                // The search screen gets only a back button; a row is chosen by clicking the grid
                // rather than through OK.
                case screenLayout.Search:
                    tlpMenu.Visible = true;
                    btnPrev.Image = CashUp.Properties.Resources.Previous;
                    btnPrev.Text = "Prev";
                    btnPrev.Visible = true;
                    lblMenuTitle.Text = "Prev. Transactions";
                    tabMain.SelectedTab = pSearch;
                    break;
            }
        }

        private void btnMinimize_Click(object sender, EventArgs e)
        {
            this.WindowState = FormWindowState.Minimized;
        }

        /// <summary>
        /// Routes the back button by its caption and the selected tab, not by CurrScreenLayout.
        /// </summary>
        private void btnPrev_Click(object sender, EventArgs e)
        {
            // Case-insensitive match on the caption that SetButtonBarState sets on the choice
            // screen; it closes the whole form.
            if (btnPrev.Text.ToLower() == "close")
            {
                this.Close();
            }
            else if (tabMain.SelectedTab == pCashUp || tabMain.SelectedTab == pDeposit || tabMain.SelectedTab == pCheques)
            {
                // An entry screen goes back to where it was reached from: a new entry returns to
                // the choice screen, an edit returns to the search list with the state reset to
                // search. Any other state leaves the screen where it is.
                if (CurrTransState == transState.add)
                {
                    CurrScreenLayout = screenLayout.TransChoose;
                    SetButtonBarState();
                }
                else if (CurrTransState == transState.edit)
                {
                    CurrTransState = transState.search;
                    CurrScreenLayout = screenLayout.Search;
                    SetButtonBarState();
                }
            }
            else if (tabMain.SelectedTab == pSearch)
            {
                // CurrTransState is not changed here, so it stays search until another handler
                // sets it.
                CurrScreenLayout = screenLayout.TransChoose;
                SetButtonBarState();
            }
        }

        /// <summary>
        /// Fills the popup with a spacer label and, on the cashup and deposit tabs only, a print
        /// entry and a clear entry; the second argument of each button is its key string. On the
        /// cheques tab the popup holds only the spacer.
        /// </summary>
        private void btnTools_Click(object sender, EventArgs e)
        {
            AddPopupLabel(" ", 0);

            if (tabMain.SelectedTab == pCashUp)
            {
                AddPopupButton("  Print last cashup", "print_last_cashup", 0, true, false);
                AddPopupButton("  Clear current cashup", "clear_cashup", 0, true, false);
            }
            else if (tabMain.SelectedTab == pDeposit)
            {
                AddPopupButton("  Print last deposit", "print_last_deposit", 0, true, false);
                AddPopupButton("  Clear current deposit", "clear_deposit", 0, true, false);
            }

            ShowPopup(btnTools, menuLocation.BellowCaller, colorScheme.MainForm, menuOffset.Right, menuWidth.Auto);
        }

        /// <summary>
        /// Saves what the selected tab holds. Each branch follows one pattern: refuse an empty
        /// entry, insert in add mode or update the search grid's current row in edit mode, report
        /// the result, clear the form on success, and in edit mode return to the search list
        /// whether the save worked or not.
        /// </summary>
        private void btnNext_Click(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pCashUp)
            {
                // This is a text comparison, so the entry counts as empty only when the label
                // reads exactly "0.00"; any other spelling of zero goes on to save.
                if (string.Compare(lblCashUpTotCounted.Text, "0.00", true) == 0)
                {
                    ShowMessage("Nothing to cash up", "You have not specified or counted any money to save", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else
                {
                    string errMsg = string.Empty;
                    int retID = 0;
                    // Add mode passes "0" as the ID; edit mode takes the ID from the search grid's
                    // current row, so a row must be current there while editing.
                    if (CurrTransState == transState.add) SaveCashUp(true, out errMsg, out retID, "0");
                    else if (CurrTransState == transState.edit) SaveCashUp(false, out errMsg, out retID, grdTransSearch[cTransSearchTransID.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
                    // SaveCashUp reports failure only through errMsg; an empty string means the
                    // save succeeded.
                    if (errMsg.Length == 0)
                    {
                        if (CurrTransState == transState.add) ShowNotification("Cashup saved.", string.Empty, NotificationColor.Green);
                        else if (CurrTransState == transState.edit) ShowNotification("Cashup updated.", string.Empty, NotificationColor.Green);
                        // Lets the green notification paint before the form is cleared underneath
                        // it.
                        Application.DoEvents();
                        ClearCashUpDetails(false);
                        // Scrolls both cashup panels back to their first controls so the next
                        // entry starts at the top.
                        tlpCashUpDetails.ScrollControlIntoView(txtCashUp_CashVal1);
                        tlpCashUpSummary.ScrollControlIntoView(btnCashUp_User);
                    }
                    else
                    {
                        ShowMessage("Transaction Failed.", errMsg, "&OK", string.Empty, true, false, false, MessageColor.Red);
                    }

                    if (CurrTransState == transState.edit)
                    {
                        CurrTransState = transState.search;
                        CurrScreenLayout = screenLayout.Search;
                        SetButtonBarState();
                    }
                }
            }
            else if (tabMain.SelectedTab == pDeposit)
            {
                if (string.Compare(lblTotalDeposit.Text, "0.00", true) == 0)
                {
                    ShowMessage("Nothing to deposit", "You have not specified any money to deposit", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else
                {
                    string errMsg = string.Empty;
                    int retID = 0;
                    bool existingDepositFound = false;

                    // The duplicate check runs only for new deposits; an edit updates its own row
                    // without it.
                    if (CurrTransState == transState.add)
                    {
                        //Check if there's not already a deposit for this date
                        cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(ID), 0) FROM cashup_addin_deposit WHERE CompanyID = {0} AND DATE_FORMAT(`DepositDate`,'%Y-%m-%d') = '{1}'", companyID, dtpDeposit_DepositDate.Value.ToString("yyyy-MM-dd"));
                        // IFNULL turns "no matching rows" into 0, so any non-zero ID means this
                        // company already has a deposit on that calendar day. DATE_FORMAT drops
                        // the time, so a deposit at 09:00 and one at 17:30 on the same day
                        // collide; the picker's date is written as yyyy-MM-dd to match.
                        if (Convert.ToInt32(cmmMySql.ExecuteScalar()) == 0)
                        {
                            SaveDeposit(true, out errMsg, out retID, "0");
                        }
                        else
                        {
                            existingDepositFound = true;
                            ShowMessage("Deposit found", "There is already a deposit for this deposit date", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }
                    }
                    else if (CurrTransState == transState.edit) SaveDeposit(false, out errMsg, out retID, grdTransSearch[cTransSearchTransID.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
                    // When a duplicate was found nothing was saved and its message is already up,
                    // so the success, failure and navigation steps are skipped.
                    if (!existingDepositFound)
                    {
                        if (errMsg.Length == 0)
                        {
                            if (CurrTransState == transState.add) ShowNotification("Deposit Saved.", string.Empty, NotificationColor.Green);
                            else if (CurrTransState == transState.edit) ShowNotification("Deposit Updated.", string.Empty, NotificationColor.Green);
                            Application.DoEvents();
                            // ClearDeposit runs only after a successful save, so a failed entry
                            // stays on screen to be corrected.
                            ClearDeposit();
                        }
                        else
                        {
                            ShowMessage("Transaction Failed.", errMsg, "&OK", string.Empty, true, false, false, MessageColor.Red);
                        }

                        if (CurrTransState == transState.edit)
                        {
                            CurrTransState = transState.search;
                            CurrScreenLayout = screenLayout.Search;
                            SetButtonBarState();
                        }
                    }
                }
            }
            else if (tabMain.SelectedTab == pCheques)  
            {
                // A grid of one or two rows whose first cheque number is blank counts as empty. With a single "&",
                // the first cell is read whatever the row count, so the grid must always hold at
                // least one row.
                if (grdCheques.RowCount <= 2 & grdCheques[cCheques_ChequeNo.Index, 0].EditedFormattedValue.ToString().Length == 0)
                {
                    ShowMessage("Nothing to save", "It appears there are no cheques specified to save", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                }
                else
                {
                    string errMsg = string.Empty;
                    int retID = 0;
                    bool existingChequesFound = false;

                    if (CurrTransState == transState.add)
                    {
                        //Check if there's not already data for this date
                        cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(ID), 0) FROM cashup_addin_cheques WHERE CompanyID = {0} AND DATE_FORMAT(`CashUpDate`,'%Y-%m-%d') = '{1}'", companyID, dtpCheques_CashUpDate.Value.ToString("yyyy-MM-dd"));
                        // Same one-per-day rule as deposits, keyed on the cheques' cashup date.
                        if (Convert.ToInt32(cmmMySql.ExecuteScalar()) == 0)
                        {
                            SaveCheques(true, out errMsg, out retID, "0");
                        }
                        else
                        {
                            existingChequesFound = true;
                            ShowMessage("Cheque entries found", "There is already cheque records found for this cashup date", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                        }
                    }
                    else if (CurrTransState == transState.edit) SaveCheques(false, out errMsg, out retID, grdTransSearch[cTransSearchTransID.Index, grdTransSearch.CurrentRow.Index].EditedFormattedValue.ToString());
                    // A duplicate skips reporting and clearing, leaving the cheque rows in the
                    // grid.
                    if (!existingChequesFound)
                    {
                        if (errMsg.Length == 0)
                        {
                            if (CurrTransState == transState.add) ShowNotification("Cheques Saved.", string.Empty, NotificationColor.Green);
                            else if (CurrTransState == transState.edit) ShowNotification("Cheques Updated.", string.Empty, NotificationColor.Green);
                            Application.DoEvents();
                            // ClearCheques runs only on success, so after a failure the rows stay
                            // for another try.
                            ClearCheques();
                        }
                        else
                        {
                            ShowMessage("Transaction Failed.", errMsg, "&OK", string.Empty, true, false, false, MessageColor.Red);
                        }

                        if (CurrTransState == transState.edit)
                        {
                            CurrTransState = transState.search;
                            CurrScreenLayout = screenLayout.Search;
                            SetButtonBarState();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Runs two queries on the shared command and reads the first row of each when there is
        /// one. Each reader is closed before the next query because a MySQL connection allows only
        /// one open reader at a time.
        /// </summary>
        private void LoadDefaultConfig()
        {
            cmmMySql.CommandText = "SELECT * FROM programs_config";
            drMySql = cmmMySql.ExecuteReader();

            if (drMySql.HasRows)
            {
                drMySql.Read();
            }

            drMySql.Close();

            // The company ID is formatted straight into the SQL text here rather than bound as a
            // parameter.
            cmmMySql.CommandText = String.Concat("SELECT VatNo, InvoiceSize FROM companies WHERE ID = ", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
            }
            drMySql.Close();
        }

        /// <summary>
        /// In multi-user mode reads the user's ProgramsToUse string, a list of names each ended by
        /// '|', for example "use tools|". Characters are collected until a '|' is met, and only
        /// then is the collected name compared case-insensitively with "use tools"; a last name
        /// with no '|' after it is never compared. Single-user mode sets useTools instead.
        /// </summary>
        private void LoadUserPrivileges()
        {
            if (isMultiUser)
            {
                cmmMySql.CommandText = "SELECT ProgramsToUse FROM `users` WHERE UserName = @UserName";
                // The command is shared, so parameters are cleared before binding the user name
                // and again right after, leaving nothing for the next query.
                cmmMySql.Parameters.Clear();
                cmmMySql.Parameters.AddWithValue("@UserName", currentUserName);
                string userFunctions = Convert.ToString(cmmMySql.ExecuteScalar());
                cmmMySql.Parameters.Clear();

                // A user with no row or an empty value reads as an empty string, and the loop is
                // skipped.
                if (userFunctions.Length > 0)
                {
                    string tempFunctionToEnable = string.Empty;
                    for (int i = 0; i <= userFunctions.Length - 1; i++)
                    {
                        if (userFunctions[i] == '|')
                        {
                            if (string.Compare(tempFunctionToEnable, "use tools", true) == 0) btnTools.Enabled = true;

                            tempFunctionToEnable = string.Empty;
                        }
                        else
                        {
                            tempFunctionToEnable = tempFunctionToEnable + userFunctions[i];
                        }
                    }
                }
            }
            else
            {
                useTools = true;
            }
            // In both modes the button's visibility then follows useTools.
            btnTools.Visible = useTools; 
        }

        /// <summary>
        /// Loads this company's captions for the eight cash rows and the four card buttons. With no
        /// config row the controls keep the text they already had, and the sign multipliers are
        /// still worked out from that text.
        /// </summary>
        private void LoadAppConfig()
        {
            cmmMySql.CommandText = string.Format("SELECT * FROM cashup_addin_config WHERE CompanyID = {0}", companyID);
            drMySql = cmmMySql.ExecuteReader();
            if (drMySql.HasRows)
            {
                drMySql.Read();
                lblCashUp_CashVal1.Text = drMySql.GetString("CashLabel1");
                lblCashUp_CashVal2.Text = drMySql.GetString("CashLabel2");
                lblCashUp_CashVal3.Text = drMySql.GetString("CashLabel3");
                lblCashUp_CashVal4.Text = drMySql.GetString("CashLabel4");
                lblCashUp_CashVal5.Text = drMySql.GetString("CashLabel5");
                lblCashUp_CashCoins.Text = drMySql.GetString("CashLabel6");
                lblCashUp_CashOther1.Text = drMySql.GetString("CashLabel7");
                lblCashUp_CashOther2.Text = drMySql.GetString("CashLabel8");
                // The deposit screen reuses the eight cash captions so both screens name the same
                // denominations.
                lblDepositVal1.Text = lblCashUp_CashVal1.Text;
                lblDepositVal2.Text = lblCashUp_CashVal2.Text;
                lblDepositVal3.Text = lblCashUp_CashVal3.Text;
                lblDepositVal4.Text = lblCashUp_CashVal4.Text;
                lblDepositVal5.Text = lblCashUp_CashVal5.Text;
                lblDepositVal6.Text = lblCashUp_CashCoins.Text;
                lblDepositVal7.Text = lblCashUp_CashOther1.Text;
                lblDepositVal8.Text = lblCashUp_CashOther2.Text;
                btnCashUp_CardsSales.Text = drMySql.GetString("CardsButtonSales");
                btnCashUp_CardsRefunds.Text = drMySql.GetString("CardsButtonRefunds");
                btnCashUp_CardsPayments.Text = drMySql.GetString("CardsButtonPayments");
                btnCashUp_CardsOther.Text = drMySql.GetString("CardsButtonOther");
            }
            drMySql.Close();

            // A card button whose caption is "-" flips the sign of that card total; "+" keeps it.
            CardsSalesMultiplier = string.Compare(btnCashUp_CardsSales.Text, "-", true) == 0 ? -1 : 1;
            CardsRefundsMultiplier = string.Compare(btnCashUp_CardsRefunds.Text, "-", true) == 0 ? -1 : 1;
            CardsPaymentsMultiplier = string.Compare(btnCashUp_CardsPayments.Text, "-", true) == 0 ? -1 : 1;
            CardsOtherMultiplier = string.Compare(btnCashUp_CardsOther.Text, "-", true) == 0 ? -1 : 1;
        }

        /// <summary>
        /// Builds one column list used by both the UPDATE and the INSERT, since MySQL accepts
        /// INSERT ... SET with the same "column = value" pairs. The captions are bound as
        /// parameters while the company ID is formatted into the text.
        /// </summary>
        private void SaveAppConfig()
        {
            StringBuilder parameters = new StringBuilder();

            parameters.AppendFormat("CompanyID = {0}, ", companyID);
            parameters.Append("CashLabel1 = @CashLabel1, ");
            parameters.Append("CashLabel2 = @CashLabel2, ");
            parameters.Append("CashLabel3 = @CashLabel3, ");
            parameters.Append("CashLabel4 = @CashLabel4, ");
            parameters.Append("CashLabel5 = @CashLabel5, ");
            parameters.Append("CashLabel6 = @CashLabel6, ");
            parameters.Append("CashLabel7 = @CashLabel7, ");
            parameters.Append("CashLabel8 = @CashLabel8, ");
            parameters.Append("CardsButtonSales = @CardsButtonSales, ");
            parameters.Append("CardsButtonRefunds = @CardsButtonRefunds, ");
            parameters.Append("CardsButtonPayments = @CardsButtonPayments, ");
            parameters.Append("CardsButtonOther = @CardsButtonOther");

            // Cleared first so no parameter from an earlier query on the shared command is carried
            // in.
            cmmMySql.Parameters.Clear();
            cmmMySql.Parameters.AddWithValue("@CashLabel1", lblCashUp_CashVal1.Text);
            cmmMySql.Parameters.AddWithValue("@CashLabel2", lblCashUp_CashVal2.Text);
            cmmMySql.Parameters.AddWithValue("@CashLabel3", lblCashUp_CashVal3.Text);
            cmmMySql.Parameters.AddWithValue("@CashLabel4", lblCashUp_CashVal4.Text);
            cmmMySql.Parameters.AddWithValue("@CashLabel5", lblCashUp_CashVal5.Text);
            cmmMySql.Parameters.AddWithValue("@CashLabel6", lblCashUp_CashCoins.Text);
            cmmMySql.Parameters.AddWithValue("@CashLabel7", lblCashUp_CashOther1.Text);
            cmmMySql.Parameters.AddWithValue("@CashLabel8", lblCashUp_CashOther2.Text);
            cmmMySql.Parameters.AddWithValue("@CardsButtonSales", btnCashUp_CardsSales.Text);
            cmmMySql.Parameters.AddWithValue("@CardsButtonRefunds", btnCashUp_CardsRefunds.Text);
            cmmMySql.Parameters.AddWithValue("@CardsButtonPayments", btnCashUp_CardsPayments.Text);
            cmmMySql.Parameters.AddWithValue("@CardsButtonOther", btnCashUp_CardsOther.Text);

            cmmMySql.CommandText = string.Format("UPDATE cashup_addin_config SET {0} WHERE CompanyID = {1};", parameters.ToString(), companyID);
            int rowsAffected = cmmMySql.ExecuteNonQuery();
            // When the UPDATE touches no row, this company has no config row yet, so the same
            // values are inserted; the bound parameters are still on the command and serve the
            // insert too.
            if (rowsAffected == 0)
            {
                cmmMySql.CommandText = string.Format("INSERT INTO cashup_addin_config SET {0};", parameters.ToString());
                cmmMySql.ExecuteNonQuery();
            }
            // Cleared afterwards so these twelve parameters don't leak into the next query on the
            // shared command.
            cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Returns 1 on success or, on failure, the MySqlException's Number, the MySQL error code
        /// the caller can test. Only MySqlException is caught; any other exception goes up to the
        /// caller.
        /// </summary>
        private int ConnectToDB(string server, string port, string database, string username, string password)
        {
            string connString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}", server, port, database, username, password);
            try
            {
                // An open connection is closed first because its connection string can be changed
                // only while it is closed.
                if (cnnMySql.State == ConnectionState.Open) cnnMySql.Close();
                cnnMySql.ConnectionString = connString;
                cnnMySql.Open();
                // The shared command is bound to the connection again so later queries use the new
                // one.
                cmmMySql.Connection = cnnMySql;
                return 1;
            }                
            catch (MySqlException err)
            {
                return err.Number;
            }
        }

        /// <summary>
        /// Heartbeat timer: while connected it runs a throwaway query to detect a dropped link;
        /// while disconnected it tries to reopen the connection on each tick.
        /// </summary>
        private void tConnectionStatus_Tick(object sender, EventArgs e)
        {
            try
            {
                if (isConnected)
                {
                    // The result is ignored; the query exists only to throw when the server can't
                    // be reached.
                    cmmMySql.CommandText = "SELECT MIN(ID) FROM `users` WHERE ID >= 0";
                    cmmMySql.ExecuteScalar();
                }
                else
                {
                    // Rebuilds the connection from the stored connection fields, the same way
                    // ConnectToDB does.
                    string connString = string.Format("server={0};port={1};database={2};uid={3};pwd={4}", serverName, portName, databaseName, userName, passWord);
                    if(cnnMySql.State == ConnectionState.Open) cnnMySql.Close();
                    cnnMySql.ConnectionString = connString;
                    cnnMySql.Open();
                    cmmMySql.Connection = cnnMySql;
                    isConnected = true;
                    // On reconnect the lost-connection message is dismissed with a Cancel result
                    // and hidden.
                    FrmMessage.DialogResult = DialogResult.Cancel;
                    FrmMessage.Hide();
                }
            }
            catch (Exception)
            {
                // Any failure in either branch, including a failed reconnect, marks the link as
                // down so the next tick tries to reopen it.
                isConnected = false;
                // The warning is shown only once while it stays visible, and not while the window
                // is minimized. It has no buttons, so it closes only on reconnect. It is shown after
                // the Tick returns, so the timer keeps ticking and reconnects while it is up.
                if (!FrmMessage.Visible && WindowState != FormWindowState.Minimized)
                {
                    BeginInvoke((MethodInvoker)(() => ShowMessage("Connection with database is lost!", "Please check if the server is off, or if a network cable was unplugged.\nThis message will go away as soon as a connection is established, or click Close to quit PPOS", string.Empty, string.Empty, false, false, true, MessageColor.Red)));
                }
            }
        }

        /// <summary>
        /// Lists "Use Default Printer" first, then one entry per installed printer in
        /// InstalledPrinters order, each indented by two spaces and as wide as the calling control.
        /// Every entry has an empty key, so the entries differ only by their text. The popup opens
        /// over the caller.
        /// </summary>
        public void LoadAvailablePrinters(Control CallingControl, colorScheme ColorScheme)
        {
            AddPopupButton("  Use Default Printer", string.Empty, CallingControl.Width, false, true);

            string printer;

            for (int i = 0; i < System.Drawing.Printing.PrinterSettings.InstalledPrinters.Count; i++)
            {
                printer = System.Drawing.Printing.PrinterSettings.InstalledPrinters[i];
                AddPopupButton("  " + printer, string.Empty, CallingControl.Width, false, true);
            }

            ShowPopup(CallingControl, menuLocation.OverCaller, ColorScheme, menuOffset.Left, menuWidth.CallerWidth);
        }

        /// <summary>
        /// Parses the input and formats it with spaces grouping thousands and a fixed number of
        /// decimals. Spaces are removed before parsing, so text this method produced can be parsed
        /// again; parsing follows the current culture.
        /// </summary>
        public string FormatToDecimal(string input, int Decimals, bool trimSpaces)
        {
            // Empty input returns "0.00" whatever Decimals is, so Decimals 3 still gives two
            // places here.
            if (input.Length > 0)
            {
                try
                {
                    decimal inputNum = Convert.ToDecimal(input.Replace(" ", ""));
                    // Decimals 2 gives "00", making the pattern "# ### ##0.00", which prints
                    // 1234.5 with its thousands split off by a space and two decimals; Decimals 0
                    // leaves the pattern ending in a bare point.
                    string strDecimals = "".PadRight(Decimals, '0');

                    // trimSpaces removes any spaces the literal separators leave at the ends of
                    // the result.
                    if (trimSpaces)
                        return inputNum.ToString("# ### ##0." + strDecimals).Trim();
                    else
                        return inputNum.ToString("# ### ##0." + strDecimals);
                }
                catch
                {
                    // Input that fails to parse becomes zero with the requested places, for
                    // example "{0:F3}" gives 0.000.
                    if (trimSpaces)
                        return string.Format("{0:F" + Decimals + "}", 0).Trim();
                    else
                        return string.Format("{0:F" + Decimals + "}", 0);
                }
            }
            else
                return "0.00";
        }


        #endregion

        #region Local Methods

        /// <summary>
        /// Prepares the search screen for transaction type of cashup or deposit.
        /// Cheques cannot be selected so this routine is independent of Cheques screen.
        /// </summary>
        public void PrepareSearchScreen()
        {
            //Set all relevant columns to disabled
            foreach (DataGridViewColumn c in grdTransSearch.Columns)
            {
                // Every column is made read-only, so the grid only displays rows and a transaction
                // is picked by clicking.
                grdTransSearch.Columns[c.Index].ReadOnly = true;
            }

            txtTransSearch.Visible = true; //Always true because search functionality is imbeded into this screen
            
            // The cashup list shows its cashup date and the date of the data; the deposit list
            // shows the deposit date and the cashup date it covers. Any other type leaves the
            // headers as they were.
            if (CurrTransType == transType.cashup)
            {
                cTransSearchDate.HeaderText = "Cashup Date";
                cTransDate.HeaderText = "Trans. Date";
            }
            else if (CurrTransType == transType.deposit)
            {
                cTransSearchDate.HeaderText = "Deposit Date";
                cTransDate.HeaderText = "CashUp Date";
            }
        }

        /// <summary>
        /// Live filtering while typing applies only while the search tab is showing.
        /// </summary>
        private void txtTransSearch_TextChanged(object sender, EventArgs e)
        {
            if (tabMain.SelectedTab == pSearch)
            {
                BuildTransSearchQueryFromTextSearch();
            }
        }

        /// <summary>
        /// Enter reruns the search whichever tab is showing.
        /// </summary>
        private void txtTransSearch_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                BuildTransSearchQueryFromTextSearch();
            }
        }

        /// <summary>
        /// Picks the table and date column from CurrTransType, clears the grid and reloads it. For
        /// a type that is neither cashup nor deposit no query runs and the grid is left as it was.
        /// </summary>
        private void BuildTransSearchQueryFromTextSearch()
        {
            string theQuery = string.Empty;
            string tableName = string.Empty;

            if (CurrTransType == transType.cashup) tableName = "cashup_addin";
            else if (CurrTransType == transType.deposit) tableName = "cashup_addin_deposit";

            cmmMySql.Parameters.Clear();
            // Wrapping the text in % makes LIKE match it anywhere, so "03" finds any row whose
            // date, note or user contains "03". The typed text is bound as a parameter, while the
            // table name and company ID are formatted into the query.
            cmmMySql.Parameters.AddWithValue("@search", "%" + txtTransSearch.Text + "%");

            if (CurrTransType == transType.cashup)
            {
                // An empty box lists this company's newest rows by date; with or without a filter,
                // LIMIT 200 caps the list.
                if (txtTransSearch.Text.Length == 0) theQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} ORDER BY `CashUpDataDate` DESC LIMIT 200", tableName, companyID);
                else theQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (`CashUpDataDate` LIKE @search OR Note LIKE @search OR `User` LIKE @search) ORDER BY `CashUpDataDate` DESC LIMIT 200", tableName, companyID);
                // The grid is cleared here because LoadPreviousTransactions only appends rows.
                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(theQuery);
            }
            else if (CurrTransType == transType.deposit)
            {
                if (txtTransSearch.Text.Length == 0) theQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} ORDER BY `CashUpDate` DESC LIMIT 200", tableName, companyID);
                else theQuery = String.Format("SELECT * FROM {0} WHERE CompanyID = {1} AND (`CashUpDate` LIKE @search OR Note LIKE @search OR `User` LIKE @search) ORDER BY `CashUpDate` DESC LIMIT 200", tableName, companyID);
                grdTransSearch.Rows.Clear();
                LoadPreviousTransactions(theQuery);
            }

            cmmMySql.Parameters.Clear();
        }

        /// <summary>
        /// Populates the grid with records from the transaction tables.
        /// </summary>
        /// <param name="query">The query to use.</param>
        public void LoadPreviousTransactions(string query)
        {
            // Appends one grid row per record returned by the query; callers clear the grid first.
            // Layout is suspended during the fill and the wait cursor shows until the reader is
            // closed.
            this.Cursor = Cursors.WaitCursor;

            cmmMySql.CommandText = query;
            drMySql = cmmMySql.ExecuteReader();
            grdTransSearch.SuspendLayout();
            if (drMySql.HasRows)
            {
                int RowIndex = 0;
                while (drMySql.Read())
                {
                    grdTransSearch.Rows.Add();
                    // A newly added row is the last one, so its index is Count - 1.
                    RowIndex = grdTransSearch.Rows.Count - 1;

                    grdTransSearch[cTransSearchUser.Index, RowIndex].Value = drMySql.GetString("User");
                    // The ID is stored as text in this column; edit saves and the options flyout
                    // read it back from here.
                    grdTransSearch[cTransSearchTransID.Index, RowIndex].Value = drMySql.GetString("ID");

                    // Headers and column visibility are set again on every row. Deposits have a
                    // single total, so the counted and difference columns are hidden and the total
                    // column is renamed.
                    if (CurrTransType == transType.cashup)
                    {
                        grdTransSearch[cTransDate.Index, RowIndex].Value = drMySql.GetDateTime("CashUpDataDate").ToString("yyyy-MM-dd");
                        grdTransSearch[cTransSearchDate.Index, RowIndex].Value = drMySql.GetDateTime("Date").ToString("yyyy-MM-dd HH:mm");
                        cTransSearchTotCalculated.HeaderText = "Total Calculated";
                        cTransSearchTotCounted.Visible = true;
                        cTransSearchTotDiff.Visible = true;
                        grdTransSearch[cTransSearchTotCalculated.Index, RowIndex].Value = drMySql.GetDecimal("TotalCalculated").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchTotCounted.Index, RowIndex].Value = drMySql.GetDecimal("TotalCounted").ToString("# ### ###.00");
                        grdTransSearch[cTransSearchTotDiff.Index, RowIndex].Value = drMySql.GetDecimal("Difference").ToString("# ### ###.00");
                    }
                    else if (CurrTransType == transType.deposit)
                    {
                        grdTransSearch[cTransDate.Index, RowIndex].Value = drMySql.GetDateTime("CashUpDate").ToString("yyyy-MM-dd");
                        grdTransSearch[cTransSearchDate.Index, RowIndex].Value = drMySql.GetDateTime("DepositDate").ToString("yyyy-MM-dd HH:mm");
                        cTransSearchTotCalculated.HeaderText = "Total Deposit";
                        cTransSearchTotCounted.Visible = false;
                        cTransSearchTotDiff.Visible = false;
                        grdTransSearch[cTransSearchTotCalculated.Index, RowIndex].Value = drMySql.GetDecimal("TotalDeposit").ToString("# ### ###.00");
                    }
                }
            }
            // The reader is closed before anything else can run on the shared command.
            drMySql.Close();
            grdTransSearch.ResumeLayout();

            this.Cursor = Cursors.Default;
        }

        /// <summary>
        /// Clicks act only in search state, so the grid ignores clicks while an edit is open.
        /// </summary>
        private void grdTransSearch_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (CurrTransState == transState.search)
            {
                // The flyout is hidden first so it is filled again and shown for the newly clicked
                // row.
                if (Rightflyout.Visible) Rightflyout.Hide();
                ShowTransOptions();
            }
        }

        /// <summary>
        /// Needs at least one selected row and takes the ID from the row of the current cell. The
        /// flyout's Left is the form's width plus its own width, for example 800 + 300 gives 1100;
        /// Top matches the form's, its height is 3 less, and Show(this) makes the form its owner.
        /// </summary>
        private void ShowTransOptions()
        {
            if (grdTransSearch.SelectedRows.Count > 0)
            {
                Rightflyout.selTransID = grdTransSearch[cTransSearchTransID.Index, grdTransSearch.CurrentCell.RowIndex].Value.ToString();
                Rightflyout.Top = Top;
                Rightflyout.Left = Width + Rightflyout.Width;
                Rightflyout.Height = Height - 3;
                Rightflyout.btnOK.Visible = false;
                Rightflyout.flyOutReason = frmFlyOut.Caller.TransOptions;
                Rightflyout.tabFlyOut.SelectedTab = Rightflyout.pFlyOutTransOptions;
                Rightflyout.lblFlyOutHeading.Text = "Options";
                Rightflyout.Show(this);
            }
        }

        #endregion
    }
}
