/*
 * Partial methods of FrmMain that switch the form between transaction modes and save journal and
 * payout records to MySQL. Each Goto* method sets transType and transState first and then calls
 * PrepareScreenLayout; the client-bound document types open client search while clientID_Invoice
 * is 0, and the others open a transaction search grid or an entry panel. DoTrans_Journal and
 * DoTrans_Payout reserve a TransID by inserting a placeholder row, then fill it inside a database
 * transaction. They return "|" plus the id on success and the error text on failure, and callers
 * such as HandleNewPayoutOKButton test the leading character. The shared cmmMySql and drMySql
 * objects are reused throughout, so parameters are cleared and readers closed before the next
 * command runs.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace Program
{
    public partial class FrmMain
    {
        /// <summary>
        /// Starts a new quotation. With no invoice client chosen (clientID_Invoice is 0), it shows
        /// the client search with the all-clients option selected, records ClientSearch as
        /// previousScreenLayout and runs the search. Otherwise it goes straight to the common
        /// transaction grid.
        /// </summary>
        private void GotoQuotation()
        {
            transType = TransType.Quotation;
            transState = TransState.Add;
            if (clientID_Invoice == 0)
            {
                OptClientSearch_AllClients_OrRegulars.Checked = true;
                PrepareScreenLayout(ScreenLayout.ClientSearch);
                previousScreenLayout = ScreenLayout.ClientSearch;
                clientState = ClientState.Search;
                // Processes pending window messages so the new layout is drawn before
                // SearchForClients runs its query.
                Application.DoEvents();
                SearchForClients();
                txtClientSearch.Focus();
            }
            else
            {
                PrepareScreenLayout(ScreenLayout.TransCommon);
                previousScreenLayout = ScreenLayout.TransCommon;
                GrdTrans.Focus();
            }
        }

        /// <summary>
        /// Same flow as GotoQuotation, but it first switches to TransCommon. On the no-client path
        /// that layout is then replaced by ClientSearch, so only the grid path keeps it.
        /// </summary>
        private void GotoProforma()
        {
            transType = TransType.ProformaInvoice;
            transState = TransState.Add;
            PrepareScreenLayout(ScreenLayout.TransCommon);
            if (clientID_Invoice == 0)
            {
                OptClientSearch_AllClients_OrRegulars.Checked = true;
                PrepareScreenLayout(ScreenLayout.ClientSearch);
                previousScreenLayout = ScreenLayout.ClientSearch;
                clientState = ClientState.Search;
                Application.DoEvents();
                SearchForClients();
                txtClientSearch.Focus();
            }
            else
            {
                PrepareScreenLayout(ScreenLayout.TransCommon);
                previousScreenLayout = ScreenLayout.TransCommon;
                GrdTrans.Focus();
            }
        }

        /// <summary>
        /// Starts an IBT. Unlike GotoQuotation, it does not record previousScreenLayout, set
        /// clientState or move focus.
        /// </summary>
        private void GotoIBT()
        {
            transType = TransType.IBT;
            transState = TransState.Add;
            if (clientID_Invoice == 0)
            {
                OptClientSearch_AllClients_OrRegulars.Checked = true;
                PrepareScreenLayout(ScreenLayout.ClientSearch);
                Application.DoEvents();
                SearchForClients();
                // The nav bar Add/Edit/Remove buttons and the divider are hidden only when the
                // search returned rows. With an empty result they keep whatever
                // PrepareScreenLayout set.
                if (grdClients.RowCount > 0)
                {
                    // Hide a few buttons.
                    BtnNavBar_Add.Visible = false;
                    BtnNavBar_Edit.Visible = false;
                    BtnNavBar_Remove.Visible = false;
                    LblDividerLeft.Visible = false;
                }
            }
            else
            {
                PrepareScreenLayout(ScreenLayout.TransCommon);
            }
        }

        
        /// <summary>
        /// Opens the transaction search grid instead of client search, styled as a plain caption
        /// with no image and no border. The grid is then filled with this company's IBT rows so
        /// that one can be chosen for return.
        /// </summary>
        private void GotoIBTReturn()
        {
            transType = TransType.IbtReturn;
            transState = TransState.Add;
            PrepareSearchScreen();
            PrepareScreenLayout(ScreenLayout.TransSearch);
            BtnTransSearchSelection.Image = null;
            BtnTransSearchSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            BtnTransSearchSelection.Text = "Search previous IBT's";
            BtnTransSearchSelection.FlatAppearance.BorderSize = 0;
            lblTransactionsFor.Visible = false;
            GrdTransSearch.Rows.Clear();
            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            TxtTransSearch.Focus();
            Application.DoEvents();
            // Reads from the ibt table and puts the literal 'IBT Return' in the DocType column.
            // Rows come newest first, capped at 200.
            LoadPreviousTransactions("SELECT `Date`, 'IBT Return' AS DocType, TransID, ClientNumber, ClientName, TotalCost, SalesRep, Custom1, Custom2, Custom3, Custom4, Custom5, Custom6, ClientID, CompanyID FROM ibt WHERE CompanyID = " + companyID + " ORDER BY `Date` DESC LIMIT 200");
        }

        /// <summary>
        /// Same client check as GotoQuotation. The no-client path leaves previousScreenLayout,
        /// clientState and focus untouched.
        /// </summary>
        private void GotoSalesOrder()
        {
            transType = TransType.SalesOrder;
            transState = TransState.Add;
            if (clientID_Invoice == 0)
            {
                OptClientSearch_AllClients_OrRegulars.Checked = true;
                PrepareScreenLayout(ScreenLayout.ClientSearch);
                Application.DoEvents();
                SearchForClients();
            }
            else
            {
                PrepareScreenLayout(ScreenLayout.TransCommon);
            }
        }

        /// <summary>
        /// Deposits need no client check. The deposit panel is cleared and the amount box focused
        /// so entry can start at once.
        /// </summary>
        private void GotoDeposit()
        {
            transState = TransState.Add;
            transType = TransType.Deposit;
            PrepareScreenLayout(ScreenLayout.Deposit);
            LblNavBar_Title.Text = "New Deposit";
            ClearDepositDetails();
            txtDeposit_Amount.Focus();
        }

        /// <summary>
        /// Lists deposits that can still be refunded, using the same search-screen styling as
        /// GotoIBTReturn.
        /// </summary>
        private void GotoDepositRefund()
        {
            transType = TransType.DepositRefund;
            transState = TransState.Add;
            PrepareSearchScreen();
            PrepareScreenLayout(ScreenLayout.TransSearch);
            BtnTransSearchSelection.Image = null;
            BtnTransSearchSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            BtnTransSearchSelection.FlatAppearance.BorderSize = 0;
            BtnTransSearchSelection.Text = "Search previous Deposits";
            lblTransactionsFor.Visible = false;
            GrdTransSearch.Rows.Clear();
            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            TxtTransSearch.Focus();
            Application.DoEvents();

            // Load previous transactions into the grid - unrefunded only
            string selectFields = "DepositDate AS `Date`, ClientNumber, Name, RelRcptID AS TransID, SalesRep, DepositAmount, companyID, ClientID";
            // Only rows with IsRefunded = 0 are loaded, oldest first, capped at 200. DepositDate
            // and RelRcptID are aliased to Date and TransID, the column names the other search
            // queries in this file also use.
            LoadPreviousTransactions(String.Format("SELECT {0} FROM deposits WHERE IsRefunded = 0 AND CompanyID = {1} ORDER BY DepositDate ASC LIMIT 200", selectFields, companyID));
        }

        /// <summary>
        /// Opens the saved recurring transactions list. transState is NA because nothing is being
        /// added or searched as a document.
        /// </summary>
        private void GotoRecurring()
        {
            transType = TransType.Recurring;
            transState = TransState.NA;
            PrepareSearchScreen();
            // The check column is shown and made editable only for this screen, so rows can be
            // ticked.
            this.cTransSearchCheck.Visible = true;
            this.GrdTransSearch.Columns[this.cTransSearchCheck.Index].ReadOnly = false;

            PrepareScreenLayout(ScreenLayout.TransSearch);
            BtnTransSearchSelection.Image = null;
            BtnTransSearchSelection.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            BtnTransSearchSelection.FlatAppearance.BorderSize = 0;
            BtnTransSearchSelection.Text = "Search saved Recurring Transactions";
            BtnTransSearchSelection.BackColor = schemeBackColor;
            lblTransactionsFor.Visible = false;
            GrdTransSearch.Rows.Clear();
            GrdTransSearch.AlternatingRowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            GrdTransSearch.RowsDefaultCellStyle.SelectionBackColor = schemeBackColor;
            TxtTransSearch.Focus();
            Application.DoEvents();

            // Load previous transactions into the grid.
            string fetchSQLString = string.Format("SELECT * FROM recurring WHERE TransGroup = 0 AND CompanyID = {0} ORDER BY `Date` DESC LIMIT 200;", companyID);
            TxtTransSearch.Focus();
            LoadPreviousTransactions(fetchSQLString);

            // Edit and Remove are tied to the loaded result: visible with at least one row, hidden
            // when the grid is empty.
            if (GrdTransSearch.RowCount > 0)
            {
                BtnNavBar_Edit.Visible = true;
                BtnNavBar_Remove.Visible = true;
            }
            else
            {
                BtnNavBar_Edit.Visible = false;
                BtnNavBar_Remove.Visible = false;
            }
        }

        /// <summary>
        /// Opens the previous-transactions search for the default invoice type. Choose falls back
        /// to cash invoices. If defaultInvoiceType matches none of the three, transType keeps its
        /// value and no list is loaded.
        /// </summary>
        private void PrevTrans()
        {
            if (defaultInvoiceType == DefaultInvoiceType.CashInvoice)
            {
                transType = TransType.CashInvoice;
                Prev_CashInvoices();
                BtnTransSearchSelection.Text = "Cash Invoices  ";
            }
            else if (defaultInvoiceType == DefaultInvoiceType.AccInvoice)
            {
                transType = TransType.CreditInvoice;
                Prev_AccInvoices();
                BtnTransSearchSelection.Text = "Account Invoices  ";
            }
            else if (defaultInvoiceType == DefaultInvoiceType.Choose)
            {
                transType = TransType.CashInvoice;
                Prev_CashInvoices();
                BtnTransSearchSelection.Text = "Cash Invoices  ";
            }
            transState = TransState.Search;
            // The down-arrow image, left alignment and 2-pixel border make the selection button
            // look like a drop-down. The Goto* search screens above clear these.
            BtnTransSearchSelection.Image = Sales.Properties.Resources.Down;
            BtnTransSearchSelection.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            BtnTransSearchSelection.FlatAppearance.BorderSize = 2;
            lblTransactionsFor.Visible = false;
            PrepareScreenLayout(ScreenLayout.TransSearch);
        }

        /// <summary>
        /// Maps a stored rule name to an OverrideRules value. The third argument of String.Compare
        /// makes the match case-insensitive, so any casing of PriceOverrideDiscount gives
        /// FixedDiscount. An unmatched name leaves overrideRule as it was, while overrideValue is
        /// replaced in every case.
        /// </summary>
        private void SetPriceOverrideRuleAndValue(string rule, decimal value)
        {
            if (String.Compare(rule, PriceOverrideDefault, true) == 0)
                overrideRule = OverrideRules.NormalPrice;
            else if (String.Compare(rule, PriceOverrideDiscount, true) == 0)
                overrideRule = OverrideRules.FixedDiscount;
            else if (String.Compare(rule, PriceOverrideProfit, true) == 0)
                overrideRule = OverrideRules.FixedGrossProfit;
            else if (String.Compare(rule, PriceOverridePrice1, true) == 0)
                overrideRule = OverrideRules.Price1;
            else if (String.Compare(rule, PriceOverridePrice2, true) == 0)
                overrideRule = OverrideRules.Price2;
            else if (String.Compare(rule, PriceOverridePrice3, true) == 0)
                overrideRule = OverrideRules.Price3;
            overrideValue = value;
        }

        /// <summary>
        /// Loads the invoice client's price override rule and value, but only when a client is
        /// selected (clientID_Invoice &gt; 0). If no client row is found, the current override
        /// state stays unchanged.
        /// </summary>
        private void GetAndSetClientPriceOverride()
        {
            if (clientID_Invoice > 0)
            {
                cmmMySql.CommandText = "SELECT PriceOverrideRule, PriceOverrideValue FROM clients WHERE CompanyID = " + companyID + " AND ClientID = " + clientID_Invoice;
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    drMySql.Read();
                    SetPriceOverrideRuleAndValue(drMySql.GetString("PriceOverrideRule"), drMySql.GetDecimal("PriceOverrideValue"));
                }
                // The reader must be closed before the shared connection can run another command,
                // because MySQL Connector allows one open DataReader per connection.
                drMySql.Close();
            }
        }
        /// <summary>
        /// Setting e.Handled drops the key. The box accepts digits, control keys such as Backspace,
        /// one '.' and one '-', and the '-' may be typed at any position.
        /// </summary>
        private void TxtJnlAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Make sure only numeric characters can be entered.
            if (e.KeyChar == '.')
            {
                // A second decimal point is rejected. For example, with "12.5" in the box, typing
                // '.' does nothing.
                if (TxtJnlAmount.Text.Contains("."))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (TxtJnlAmount.Text.Contains("-"))
                    e.Handled = true;
                else
                    e.Handled = false;
            }
            else if (!(Char.IsControl(e.KeyChar)) && (!(Char.IsDigit(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Formats the journal amount through FormatToDecimal and shows the balance after the
        /// journal. For example, a current total due of 500.00 and an amount of -150 give 350.00.
        /// An empty box leaves both labels unchanged.
        /// </summary>
        private void TxtJnlAmount_Leave(object sender, EventArgs e)
        {
            if (TxtJnlAmount.Text.Length > 0)
            {
                TxtJnlAmount.Text = FormatToDecimal(TxtJnlAmount.Text, 2, true);
                // Spaces are removed from both texts before Convert.ToDecimal, so formatted values
                // such as grouped thousands parse as plain numbers.
                LblJnlTotDueAfter.Text = FormatToDecimal(((Convert.ToDecimal(LblJnlCurrentTotDue.Text.Replace(" ", "")) + Convert.ToDecimal(TxtJnlAmount.Text.Replace(" ", ""))).ToString()), 2, false);
            }
        }

        /// <summary>
        /// Builds the age-bucket drop-down. DoTrans_Journal compares BtnJournalApplyTo.Text with
        /// these exact strings to back-date the journal, so the labels and that comparison must
        /// stay in step.
        /// </summary>
        private void BtnJournalApplyTo_Click(object sender, EventArgs e)
        {
            AddDropDownButton("Current", string.Empty, BtnJournalApplyTo.Width, false, true);
            AddDropDownButton("30 Days", string.Empty, BtnJournalApplyTo.Width, false, true);
            AddDropDownButton("60 Days", string.Empty, BtnJournalApplyTo.Width, false, true);
            AddDropDownButton("90 Days", string.Empty, BtnJournalApplyTo.Width, false, true);
            AddDropDownButton("120+ Days", string.Empty, BtnJournalApplyTo.Width, false, true);
            ShowDropDown(BtnJournalApplyTo, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }

        /// <summary>
        /// Resets the journal panel. "Current" falls into DoTrans_Journal's else branch, which
        /// dates the journal now.
        /// </summary>
        private void ClearJournalDetials()
        {
            TxtJnlAmount.Text = string.Empty;
            TxtJnlStatementNote.Text = string.Empty;
            LblJnlCurrentTotDue.Text = "0.00";
            LblJnlTotDueAfter.Text = "0.00";
            BtnJournalApplyTo.Text = @"Current";
        }

        /// <summary>
        /// Saves a debtor journal and applies its amount to the client's TotalDue. The placeholder
        /// insert runs outside the database transaction, and the field update plus the balance
        /// update run inside it.
        /// </summary>
        private string DoTrans_Journal()
        {
            // Get a new TransID.
            cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM debtor_journals WHERE CompanyID = " + companyID;
            // Next id per company: with existing TransIDs up to 41 this returns 42, and with no
            // rows MAX is NULL so IFNULL gives 1.
            int transID = Convert.ToInt32(cmmMySql.ExecuteScalar());
            // This insert commits on its own before BeginTransaction, so the row survives a
            // rollback and the catch block can still write the error into it.
            cmmMySql.CommandText = "INSERT INTO debtor_journals SET CompanyID = " + companyID + ", TransID = " + transID;
            cmmMySql.ExecuteNonQuery();
            // The command must be tied to the active transaction, otherwise the connector refuses
            // to run it while the transaction is open.
            MySql.Data.MySqlClient.MySqlTransaction trans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = trans;
            try
            {
                // Update the table.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                // cmmMySql is shared, so parameters left by earlier commands are removed before
                // this SET clause is built.
                cmmMySql.Parameters.Clear();
                sb.AppendFormat("CompanyID = '{0}', ", companyID);
                sb.AppendFormat("ClientID = '{0}', ", clientID_Journal);
                sb.AppendFormat("MainClientID = '{0}', ", mainClientID_Journal);
                // The journal date is back-dated by the chosen bucket: "120+ Days" subtracts 4
                // months, "90 Days" 3, "60 Days" 2 and "30 Days" 1. Any other text, including
                // "Current", uses now. The yyyy-MM-dd HH:mm:ss format is the one MySQL accepts for
                // DATETIME.
                if (BtnJournalApplyTo.Text == "120+ Days") sb.AppendFormat("Date = '{0}', ", DateTime.Now.AddMonths(-4).ToString("yyyy-MM-dd HH:mm:ss"));
                else if (BtnJournalApplyTo.Text == "90 Days") sb.AppendFormat("Date = '{0}', ", DateTime.Now.AddMonths(-3).ToString("yyyy-MM-dd HH:mm:ss"));
                else if (BtnJournalApplyTo.Text == "60 Days") sb.AppendFormat("Date = '{0}', ", DateTime.Now.AddMonths(-2).ToString("yyyy-MM-dd HH:mm:ss"));
                else if (BtnJournalApplyTo.Text == "30 Days") sb.AppendFormat("Date = '{0}', ", DateTime.Now.AddMonths(-1).ToString("yyyy-MM-dd HH:mm:ss"));
                else sb.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("ClientNumber = @clientNumber, ");
                cmmMySql.Parameters.AddWithValue("@clientNumber", clientNumber_Journal);
                sb.Append("ClientName = @clientName, ");
                cmmMySql.Parameters.AddWithValue("@clientName", clientName_Journal);
                sb.Append("Amount = @amount, ");
                // An empty or non-numeric amount makes Convert.ToDecimal throw here, which sends
                // control to the rollback path.
                cmmMySql.Parameters.AddWithValue("@amount", Convert.ToDecimal(TxtJnlAmount.Text.Replace(" ", "")));
                sb.Append("Reason = @reason, ");
                cmmMySql.Parameters.AddWithValue("@reason", TxtJnlReason.Text);
                sb.Append("SalesRep = @salesRep, ");
                // SalesRep is filled only in multi-user mode; otherwise it is an empty string.
                cmmMySql.Parameters.AddWithValue("@salesRep", isMultiUser ? currentUserName : string.Empty);
                sb.Append("StatementNote = @statementNote");
                cmmMySql.Parameters.AddWithValue("@statementNote", "JNL - " + TxtJnlStatementNote.Text);
                cmmMySql.CommandText = "UPDATE debtor_journals SET " + sb.ToString() + " WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                cmmMySql.ExecuteNonQuery();
                // Update the relevant customer in the customer table.
                cmmMySql.CommandText = "UPDATE clients SET TotalDue = TotalDue + @amount, LastAccountTransDate = NOW(), LastJournalDate = NOW()  WHERE ClientID = " + clientID_Journal + " AND CompanyID = " + companyID;
                // Runs the client update, which reuses the @amount parameter still in the
                // collection. A positive amount raises TotalDue and a negative one lowers it, and
                // both last-date columns are set to the server's NOW().
                cmmMySql.ExecuteNonQuery();
                trans.Commit();
                // The leading "|" is how callers tell success from an error message. For example,
                // "|42" means journal 42 was saved.
                return "|" + transID.ToString();
            }
            catch (Exception ex)
            {
                // Rolls back the update, then writes the error text into ClientName of the
                // placeholder row so the failed id can be traced. A MySqlException from that step
                // is caught once more, the write is repeated with quotes changed to backticks, and
                // that exception's message is returned.
                try
                {
                    trans.Rollback();
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@errorMessage", ex.Message);
                    cmmMySql.CommandText = "UPDATE debtor_journals SET ClientName = @errorMessage WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                    cmmMySql.ExecuteNonQuery();
                    return ex.Message;
                }
                catch (MySql.Data.MySqlClient.MySqlException sqlex)
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@errorMessage", sqlex.Message.Replace("'", "`"));
                    cmmMySql.CommandText = "UPDATE debtor_journals SET ClientName = @errorMessage WHERE TransID = " + transID + " AND CompanyID = " + companyID;
                    cmmMySql.ExecuteNonQuery();
                    return sqlex.Message;
                }
            }
            finally
            {
                // Runs on every exit path, so the next user of cmmMySql starts with no parameters.
                cmmMySql.Parameters.Clear();
            }
        }

        /// <summary>
        /// Same filter as TxtJnlAmount_KeyPress: digits, control keys, one '.' and one '-'.
        /// </summary>
        private void TxtPayOutAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtPayOutAmount.Text.Contains('.')) e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (txtPayOutAmount.Text.Contains('-')) e.Handled = true;
                else e.Handled = false;
            }
            else if (!(Char.IsControl(e.KeyChar)) && (!(Char.IsDigit(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        private void TxtPayOutAmount_Leave(object sender, EventArgs e)
        {
            // An empty box is left empty here. DoTrans_Payout would then fail to convert it, so
            // the error comes back as the result.
            if (txtPayOutAmount.Text.Length > 0) txtPayOutAmount.Text = FormatToDecimal(txtPayOutAmount.Text, 2, true);
        }
        
        /// <summary>
        /// An empty VAT box becomes "0.00", so DoTrans_Payout always gets a number for VATamount
        /// when no VAT is entered.
        /// </summary>
        private void TxtVatAmount_Leave(object sender, EventArgs e)
        {
            if (txtVatAmount.Text.Length > 0) 
                txtVatAmount.Text = FormatToDecimal(txtVatAmount.Text, 2, true);
            else
                txtVatAmount.Text = "0.00";
        }

        /// <summary>
        /// Same character filter as the other amount boxes.
        /// </summary>
        private void TxtVatAmount_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (txtVatAmount.Text.Contains('.')) e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (txtVatAmount.Text.Contains('-')) e.Handled = true;
                else e.Handled = false;
            }
            else if (!(Char.IsControl(e.KeyChar)) && (!(Char.IsDigit(e.KeyChar))))
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Fills the payment-method choices for the payout button, passing tlpFlyOutPayOut as the
        /// second argument.
        /// </summary>
        private void BtnPayOutPaymentMethod_Click(object sender, EventArgs e)
        {
            LoadPaymentMethods(btnPayOutPaymentMethod, tlpFlyOutPayOut);
        }

        private void BtnPayOutReason_Click(object sender, EventArgs e)
        {
            LoadPayoutReasons(btnPayOutReason);
        }

        /// <summary>
        /// Saves the payout and reacts to DoTrans_Payout's result. A leading "|" means success.
        /// Anything else is shown as the error text.
        /// </summary>
        private void HandleNewPayoutOKButton()
        {
            string result = DoTrans_Payout();
            if (result[0].ToString() == "|")
            {
                // Substring(1) drops the "|" marker, so "|17" gives TransID 17.
                int thisTransID = Convert.ToInt32(result.Substring(1));
                ShowNotification("Transaction Successful", "The Payout was created for " + btnPayOutReason.Text, NotificationColor.Green);
                Application.DoEvents();
                // transType is copied before ClearPayoutDetails and GotoPayout run, so the print
                // call uses the type in effect when the payout was saved even if those calls
                // change it.
                TransType tt = this.transType;
                // Open Cash Drawer
                OpenCashDrawer();
                // Clear the details of the Payout session.
                ClearPayoutDetails();
                GotoPayout();
                // Print the document.
                PrintDocumentAfterTrans(tt, thisTransID, 0);
                // The printer override is cleared right after printing, so a chosen override
                // applies to this one document only.
                ResetPrinterOverride();
            }
            else
            {
                ShowNotification("Transaction Failed", "Error message: " + result, NotificationColor.Red);
            }
        }

        /// <summary>
        /// Resets the payout panel. VAT goes back to "0.00" and the payment method to the first
        /// entry returned by GetFirstPaymentMethod.
        /// </summary>
        private void ClearPayoutDetails()
        {
            txtPayOutAmount.Text = string.Empty;
            txtVatAmount.Text = "0.00";
            GetFirstPaymentMethod(btnPayOutPaymentMethod);
            btnPayOutReason.Text = string.Empty;
            txtPayOutRelNo.Text = string.Empty;
        }

        /// <summary>
        /// Follows the same reserve-then-update pattern as DoTrans_Journal, but touches only the
        /// payouts table. The wait cursor set here is restored in the finally block on every path.
        /// </summary>
        private string DoTrans_Payout()
        {
            this.Cursor = Cursors.WaitCursor;

            cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM payouts WHERE CompanyID = " + this.companyID;
            // Next id per company, or 1 when the company has no payouts yet.
            int transID = Convert.ToInt32(cmmMySql.ExecuteScalar());
            // The Payout table does not have a trigger, we must manually assign a TransID to prevent Foreign Key constraint issues.
            cmmMySql.CommandText = String.Format("INSERT INTO payouts SET CompanyID = {0}, TransID = {1}",
                                companyID, transID);
            cmmMySql.ExecuteNonQuery();
            MySql.Data.MySqlClient.MySqlTransaction trans = cnnMySql.BeginTransaction();
            cmmMySql.Connection = cnnMySql;
            cmmMySql.Transaction = trans;
            try
            {
                // Create the SET string.
                System.Text.StringBuilder sb = new System.Text.StringBuilder();
                cmmMySql.Parameters.Clear();
                // Payouts are always dated now; there is no back-dating option as there is for
                // journals.
                sb.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
                sb.Append("AmountPaid = @amountPaid, ");
                cmmMySql.Parameters.AddWithValue("@amountPaid", Convert.ToDecimal(txtPayOutAmount.Text.Replace(" ", "")));
                sb.Append("VATamount = @vatAmount, ");
                cmmMySql.Parameters.AddWithValue("@vatAmount", Convert.ToDecimal(txtVatAmount.Text.Replace(" ", "")));
                sb.Append("PaymentMethod = @paymentMethod, ");
                cmmMySql.Parameters.AddWithValue("@paymentMethod", btnPayOutPaymentMethod.Text);
                sb.Append("Reason = @reason, ");
                cmmMySql.Parameters.AddWithValue("@reason", btnPayOutReason.Text);
                sb.Append("RelatedNo = @relatedNo, ");
                cmmMySql.Parameters.AddWithValue("@relatedNo", txtPayOutRelNo.Text);
                sb.Append("SalesRep = @salesRep, ");
                cmmMySql.Parameters.AddWithValue("@salesRep", isMultiUser ? currentUserName : string.Empty);
                sb.AppendFormat("CompanyID = '{0}'", companyID);
                // UPDATE the payouts table.
                cmmMySql.CommandText = String.Format("UPDATE payouts SET {0} WHERE TransID = {1} AND CompanyID = {2}", 
                    sb.ToString(), transID, companyID);
                cmmMySql.ExecuteNonQuery();
                trans.Commit();
                return "|" + transID.ToString();
            }
            catch (Exception ex)
            {
                // Undoes the field update. The placeholder row from the earlier insert stays and
                // receives the error text in Reason.
                trans.Rollback();
                // Update the reason field with the exception message.
                string returnMessage = string.Empty;
                // If writing the error text itself raises a MySqlException, the write is repeated
                // with quotes in the message changed to backticks, and that exception's message is
                // returned.
                try
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@errorMessage", ex.Message);
                    cmmMySql.CommandText = String.Format("UPDATE payouts SET Reason = @errorMessage WHERE TransID = {0} AND CompanyID = {1}",
                        transID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    returnMessage = ex.Message;
                }
                catch (MySql.Data.MySqlClient.MySqlException sqlex)
                {
                    cmmMySql.Parameters.Clear();
                    cmmMySql.Parameters.AddWithValue("@errorMessage", ex.Message.Replace("'", "`"));
                    cmmMySql.CommandText = String.Format("UPDATE payouts SET Reason = @errorMessage WHERE TransID = {0} AND CompanyID = {1}",
                        transID, companyID);
                    cmmMySql.ExecuteNonQuery();
                    returnMessage = sqlex.Message;
                }

                // The returned text has no leading "|", which is how HandleNewPayoutOKButton
                // recognises a failure.
                return returnMessage;
            }
            finally
            {
                cmmMySql.Parameters.Clear();
                this.Cursor = Cursors.Default;
            }
        }

        private void BtnPrinterOverride_Printer_Click(object sender, EventArgs e)
        {
            LoadAvailablePrinters(BtnPrinterOverride_Printer);
        }

        private void BtnPrinterOverride_Size_Click(object sender, EventArgs e)
        {
            ShowSlipSizeOptions(BtnPrinterOverride_Size);
        }

        /// <summary>
        /// Blanks both override buttons. This does the same as ResetPrinterOverride.
        /// </summary>
        private void BtnPrinterOverride_Reset_Click(object sender, EventArgs e)
        {
            BtnPrinterOverride_Printer.Text = string.Empty;
            BtnPrinterOverride_Size.Text = string.Empty;
        }

        private void ResetPrinterOverride()
        {
            BtnPrinterOverride_Printer.Text = string.Empty;
            BtnPrinterOverride_Size.Text = string.Empty;
        }

        /// <summary>
        /// Moves to the printer override tab and focuses the printer choice so the override can be
        /// set before the next print.
        /// </summary>
        private void OverridePrinter()
        {
            TabControl.SelectedTab = TabPage_PrinterOverride;
            BtnPrinterOverride_Printer.Focus();
        }

        /// <summary>
        /// Checks in order whether the current grid row may take a discount. The first check that
        /// fails shows its message and returns false; true is returned only when all three pass.
        /// </summary>
        private bool CanGiveDiscount()
        {
            bool theReturn = false;
            bool canApplyDiscount = false;
            Decimal maxDisAmt;
            // A blank or unparsable Max Discount leaves maxDisAmt at 0, which denies the discount.
            // For example, "" is refused and "10" passes this check.
            Decimal.TryParse(GrdTrans[cMaxDiscount.Index, GrdTrans.CurrentRow.Index].EditedFormattedValue.ToString(), out maxDisAmt);
            if (maxDisAmt > 0) canApplyDiscount = true;
            if (!canApplyDiscount)
            {
                // The tConnectionStatus timer is stopped while the message is shown and restarted
                // after it closes. The same pattern is used around every message in this file.
                this.tConnectionStatus.Stop();
                ShowMessage("Discount is currently not allowed for this item", "You have not specified a discount value in the 'Max Discount' field for this item.\nEdit this item's details, provide a Max. Discount value, then try again.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                this.tConnectionStatus.Start();
            }
            else if (overrideRule != OverrideRules.NormalPrice)
            {
                this.tConnectionStatus.Stop();
                ShowMessage("Discount not allowed.", "This client is already on a fixed Profit or Discount %.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                this.tConnectionStatus.Start();
            }
            else if (GrdTrans[cIsOnPromotion.Index, GrdTrans.CurrentRow.Index].EditedFormattedValue.ToString() == "1")
            {
                this.tConnectionStatus.Stop();
                ShowMessage("Discount not allowed.", "This item is already on promotion.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                this.tConnectionStatus.Start();
            }
            else theReturn = true;
            return theReturn;
        }

        /// <summary>
        /// Reprints the most recent document of the current transType. Types without a case here,
        /// such as Recurring, fall back to cash_sales, and Deposit and DepositRefund both read
        /// deposits.
        /// </summary>
        private void ReprintLastTrans()
        {
            string theTable = "cash_sales";
            switch (transType)
            {
                case TransType.CashInvoice:
                    theTable = "cash_sales";
                    break;
                case TransType.CashRefund:
                    theTable = "cash_refunds";
                    break;
                case TransType.CreditInvoice:
                    theTable = "credit_sales";
                    break;
                case TransType.CreditNote:
                    theTable = "credit_notes";
                    break;
                case TransType.ReceiptAccount:
                    theTable = "receipts";
                    break;
                case TransType.Journal:
                    theTable = "debtor_journals";
                    break;
                case TransType.Quotation:
                    theTable = "quotations";
                    break;
                case TransType.ProformaInvoice:
                    theTable = "proforma_invoices";
                    break;
                case TransType.Payout:
                    theTable = "payouts";
                    break;
                case TransType.SalesOrder:
                    theTable = "sales_orders";
                    break;
                case TransType.Deposit:
                    theTable = "deposits";
                    break;
                case TransType.DepositRefund:
                    theTable = "deposits";
                    break;
                case TransType.IBT:
                    theTable = "ibt";
                    break;
                case TransType.IbtReturn:
                    theTable = "ibt_returns";
                    break;
            }
            cmmMySql.Parameters.Clear();
            string whereStr = string.Empty;
            // When a user is logged in, the search is limited to that user's highest TransID
            // rather than the company's.
            if (currentUserName != string.Empty)
            {
                whereStr = " AND SalesRep = @salesRep";
                cmmMySql.Parameters.AddWithValue("@salesRep", currentUserName);
            }
            // The table name cannot be a parameter, so it is formatted in; it only ever comes from
            // the switch above. IFNULL returns 0 when no rows match.
            cmmMySql.CommandText = String.Format("SELECT IFNULL(MAX(TransID), 0) FROM {0} WHERE CompanyID = {1}{2}", theTable, companyID, whereStr);
            int theTransID = Convert.ToInt32(cmmMySql.ExecuteScalar());
            cmmMySql.Parameters.Clear();
            bool openTrans = false;
            int clientID = 0;
            cmmMySql.CommandText = String.Format("SELECT ClientID FROM {0} WHERE TransID = {1} AND CompanyID = {2}", theTable, theTransID, companyID);
            drMySql = cmmMySql.ExecuteReader();
            // A transaction counts as printable only if its row exists and ClientID is not NULL.
            // With theTransID 0, no row is found and the "No transactions" message is shown.
            if (drMySql.HasRows)
            {
                drMySql.Read();
                if (!drMySql.IsDBNull(0))
                {
                    openTrans = true;
                    clientID = drMySql.GetInt32("ClientID");
                }
            }
            drMySql.Close();
            if (openTrans)
            {
                // Printing goes ahead only when PrepareDocument returns an empty string.
                if (PrepareDocument(theTransID, transType, clientID).Length == 0)
                    PrintDocument(transType, false);
            }
            else
            {
                this.tConnectionStatus.Stop();
                ShowMessage("No transactions", "There are no transactions available to print.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                this.tConnectionStatus.Start();
            }
        }

        /// <summary>
        /// Runs only while the grid is visible and the current cell is not being edited. When
        /// doGridItemRemoval is true, the selected item is removed straight away.
        /// </summary>
        private void RemoveSelGridLine()
        {
            if (GrdTrans.Visible & !GrdTrans.CurrentCell.IsInEditMode)
            {
                if (!doGridItemRemoval)
                {
                    // Row 0 having a description means the grid holds at least one real item. In
                    // that case a password screen is shown if priceOverridePassword is set, and
                    // otherwise the operation is refused.
                    if (GrdTrans.RowCount >= 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length > 0)
                    {
                        if (priceOverridePassword.Length > 0) ShowPasswordScreen(PasswordOverrideReason.RemoveItemFromGrid);
                        else
                        {
                            this.tConnectionStatus.Stop();
                            ShowMessage("Operation denied", "You are not allowed to remove items in this grid. Check your user setup.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            this.tConnectionStatus.Start();
                        }
                    }
                }
                else
                {
                    RemoveSelectedGridItem();
                }
            }
        }

        /// <summary>
        /// Inserts an empty row at the current index, pushing the current row down one place.
        /// </summary>
        private void InsertGridLine() { GrdTrans.Rows.Insert(GrdTrans.CurrentRow.Index); }

        /// <summary>
        /// Behaviour depends on the active tab. On the transaction tab it applies the same
        /// permission gate as RemoveSelGridLine before voiding; on the payout tab it clears the
        /// payout fields; on any other tab it returns to the main menu.
        /// </summary>
        private void GotoVoidTrans()
        {
            if (TabControl.SelectedTab == TabPage_TransMain)
            {
                if (!doGridItemRemoval)
                {
                    if (GrdTrans.RowCount >= 1 & GrdTrans[cDescription.Index, 0].EditedFormattedValue.ToString().Length > 0)
                    {
                        if (priceOverridePassword.Length > 0) ShowPasswordScreen(PasswordOverrideReason.RemoveItemFromGrid);
                        else
                        {
                            this.tConnectionStatus.Stop();
                            ShowMessage("Operation denied", "You are not allowed to remove items in this grid. Check your user setup.", "&OK", string.Empty, true, false, false, MessageColor.Blue);
                            this.tConnectionStatus.Start();
                        }
                    }
                }
                else
                {
                    VoidCommonTransaction();
                    // selTransID is reset so the next document starts without a selected previous
                    // transaction.
                    selTransID = 0;
                    // Credit invoices, quotations and proforma invoices need a client, so without
                    // one the client search button is clicked for the user. Other types return
                    // focus to the first grid cell.
                    if ((transType == TransType.CreditInvoice | transType == TransType.Quotation) | transType == TransType.ProformaInvoice)
                    {
                        if (clientID_Invoice == 0) BtnTrans_ClientSearch.PerformClick();
                    }
                    else
                    {
                        GrdTrans.CurrentCell = GrdTrans[0, 0];
                        GrdTrans.Focus();
                    }
                }
            }
            else if (TabControl.SelectedTab == TabPage_TransPayout)
            {
                ClearPayoutDetails();
                txtPayOutAmount.Focus();
            }
            else
            {
                PrepareScreenLayout(ScreenLayout.MainMenu);
            }
        }
    }
}
