/*
 * Supports the flyout's client-editing and account-receipt screens, plus lookup of
 * per-transaction-type print settings held on the main form. Client details go from the text boxes
 * through SaveClientDetails, which writes the clients row, and then through ReflectClientUpdate,
 * which copies the same values into the main form's client grid; an edit also pushes the new name
 * into ten transaction tables. Receipts start from txtAmountPaid and the checked rows of the main
 * form's transaction-search grid, and DoTrans_AccReceipt turns them into receipts inside one MySQL
 * transaction, calling AddReceipt once or twice. All database work uses the main form's shared
 * connection, command and reader, so statements that bind parameters clear the collection first
 * and readers are closed in finally blocks.
 */
using System;
using System.Drawing;
using System.Data;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using MySql.Data.MySqlClient;
using Microsoft.Win32;
using AForge.Video;
using AForge.Video.DirectShow;

namespace Program
{
    public partial class frmFlyOut : Form
    {
        /// <summary>
        /// Returns, through five out parameters, the copy count, slip size, print target and two
        /// after-transaction actions that the main form holds for the given transaction type. Every
        /// branch assigns all five, as C# requires for out parameters. Any type without its own
        /// branch, such as NA, falls to the final defaults: one A4 copy sent to
        /// useDefaultPrinterString, with both actions NA.
        /// </summary>
        private void GetPrintSettingsForTransType(frmMain.transType tType, out string Copies, out string SlipSize, out string PrintTo, out frmMain.afterTransDo AfterTransDo1, out frmMain.afterTransDo AfterTransDo2)
        {
            if (tType == frmMain.transType.cash_inv) 
            {
                Copies = mainForm.Copies_CashInvoice;
                SlipSize = mainForm.SlipSize_CashInvoice;
                PrintTo = mainForm.PrintTo_CashInvoice;
                AfterTransDo1 = mainForm.AfterTransDo1_CashInvoice;
                AfterTransDo2 = mainForm.AfterTransDo2_CashInvoice;
            }
            else if (tType == frmMain.transType.refund)
            {
                Copies = mainForm.Copies_Refund;
                SlipSize = mainForm.SlipSize_Refund;
                PrintTo = mainForm.PrintTo_Refund;
                AfterTransDo1 = mainForm.AfterTransDo1_Refund;
                AfterTransDo2 = mainForm.AfterTransDo2_Refund;
            }
            else if (tType == frmMain.transType.payout)
            {
                Copies = mainForm.Copies_Payout;
                SlipSize = mainForm.SlipSize_Payout;
                PrintTo = mainForm.PrintTo_Payout;
                AfterTransDo1 = mainForm.AfterTransDo1_Payout;
                AfterTransDo2 = mainForm.AfterTransDo2_Payout;
            }
            else if (tType == frmMain.transType.acc_inv)
            {
                Copies = mainForm.Copies_AccInvoice;
                SlipSize = mainForm.SlipSize_AccInvoice;
                PrintTo = mainForm.PrintTo_AccInvoice;
                AfterTransDo1 = mainForm.AfterTransDo1_AccInvoice;
                AfterTransDo2 = mainForm.AfterTransDo2_AccInvoice;
            }
            else if (tType == frmMain.transType.cn)
            {
                Copies = mainForm.Copies_CreditNote;
                SlipSize = mainForm.SlipSize_CreditNote;
                PrintTo = mainForm.PrintTo_CreditNote;
                AfterTransDo1 = mainForm.AfterTransDo1_CreditNote;
                AfterTransDo2 = mainForm.AfterTransDo2_CreditNote;
            }
            else if (tType == frmMain.transType.rcpt)
            {
                Copies = mainForm.Copies_Receipt;
                SlipSize = mainForm.SlipSize_Receipt;
                PrintTo = mainForm.PrintTo_Receipt;
                AfterTransDo1 = mainForm.AfterTransDo1_Receipt;
                AfterTransDo2 = mainForm.AfterTransDo2_Receipt;
            }
            else if (tType == frmMain.transType.jnl)
            {
                Copies = mainForm.Copies_Journal;
                SlipSize = mainForm.SlipSize_Journal;
                PrintTo = mainForm.PrintTo_Journal;
                AfterTransDo1 = mainForm.AfterTransDo1_Journal;
                AfterTransDo2 = mainForm.AfterTransDo2_Journal;
            }
            else if (tType == frmMain.transType.qtn)
            {
                Copies = mainForm.Copies_Quotation;
                SlipSize = mainForm.SlipSize_Quotation;
                PrintTo = mainForm.PrintTo_Quotation;
                AfterTransDo1 = mainForm.AfterTransDo1_Quotation;
                AfterTransDo2 = mainForm.AfterTransDo2_Quotation;
            }
            else if (tType == frmMain.transType.prof)
            {
                Copies = mainForm.Copies_ProformaInvoice;
                SlipSize = mainForm.SlipSize_ProformaInvoice;
                PrintTo = mainForm.PrintTo_ProformaInvoice;
                AfterTransDo1 = mainForm.AfterTransDo1_ProformaInvoice;
                AfterTransDo2 = mainForm.AfterTransDo2_ProformaInvoice;
            }
            else if (tType == frmMain.transType.ibt)
            {
                Copies = mainForm.Copies_IBT;
                SlipSize = mainForm.SlipSize_IBT;
                PrintTo = mainForm.PrintTo_IBT;
                AfterTransDo1 = mainForm.AfterTransDo1_IBT;
                AfterTransDo2 = mainForm.AfterTransDo2_IBT;
            }
            else if (tType == frmMain.transType.ibt_return)
            {
                Copies = mainForm.Copies_IBTreturn;
                SlipSize = mainForm.SlipSize_IBTreturn;
                PrintTo = mainForm.PrintTo_IBTreturn;
                AfterTransDo1 = mainForm.AfterTransDo1_IBTreturn;
                AfterTransDo2 = mainForm.AfterTransDo2_IBTreturn;
            }
            else
            {
                Copies = "1";
                SlipSize = "A4";
                PrintTo = useDefaultPrinterString;
                AfterTransDo1 = frmMain.afterTransDo.NA;
                AfterTransDo2 = frmMain.afterTransDo.NA;
            }
        }

        private void btnOverridePrinter_Click(object sender, EventArgs e)
        {
            // Switches the flyout to the printer-override page. OK and Close are hidden first, and
            // then only Close is shown again, relabelled Prev with the Previous image, so this
            // page offers only a way back.
            tabFlyOut.SelectedTab = pFlyOutPrinterOverride;
            lblFlyOutHeading.Text = "Override Printer";
            btnClose.Visible = false;
            btnOK.Visible = false;
            btnPrinterOverride_Printer.Focus();
            btnClose.Text = "Prev";
            btnClose.Image = Sales.Properties.Resources.Previous;
            btnClose.Visible = true;
        }

        private void optRegular_Click(object sender, EventArgs e)
        {
            // txtClientName is not among the fields SetClientScreenControls hides, so it can take
            // focus in either mode.
            txtClientName.Focus();
            SetClientScreenControls(true);
        }

        private void optWalkIn_CheckedChanged(object sender, EventArgs e)
        {
            // CheckedChanged fires when walk-in becomes unchecked as well as when it becomes
            // checked, so this hides the regular-only fields in both cases; showing them again
            // depends on optRegular_Click running.
            txtClientName.Focus();
            SetClientScreenControls(false);
        }

        /// <summary>
        /// Shows or hides the regular-client fields as one group; the fields this method does not
        /// touch, such as name and billing address, stay visible for walk-in clients.
        /// </summary>
        public void SetClientScreenControls(bool IsRegular)
        {
            txtClientEmail.Visible = IsRegular;
            lblClientEmail.Visible = IsRegular;
            txtClientContactNo.Visible = IsRegular;
            lblClientContactNo.Visible = IsRegular;
            txtClientNote.Visible = IsRegular;
            lblClientNote.Visible = IsRegular;
            lblClientPriceOverride.Visible = IsRegular;
            btnPriceOverrideRule.Visible = IsRegular;
            // The override value pair needs both a regular client and a rule other than
            // PriceOverrideDefault. For example, a regular client with the default rule still sees
            // the rule button but not the value box, and a walk-in sees neither whatever the rule.
            if (IsRegular & (btnPriceOverrideRule.Text != PriceOverrideDefault))
            {
                lblOverrideValue.Visible = true;
                txtPriceOverrideValue.Visible = true;
            }
            else
            {
                lblOverrideValue.Visible = false;
                txtPriceOverrideValue.Visible = false;
            }
            lblClientArea.Visible = IsRegular;
            btnClientArea.Visible = IsRegular;
            lblClientCity.Visible = IsRegular;
            btnClientCity.Visible = IsRegular;
            lblClientCreditLimit.Visible = IsRegular;
            txtCreditLimit.Visible = IsRegular;
        }

        private void btnClientArea_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Lists each distinct Area among the company's active clients in sorted order, one
                // popup button per value. The shared reader must be closed in finally before the
                // shared command runs anything else, because a MySqlConnection allows only one
                // open reader at a time.
                mainForm.cmmMySql.CommandText = String.Format("SELECT DISTINCT(Area) FROM clients WHERE CompanyID = {0} AND Status = '{1}' ORDER BY Area", mainForm.companyID, frmMain.Status.Active);
                mainForm.drMySql = mainForm.cmmMySql.ExecuteReader();
                if (mainForm.drMySql.HasRows)
                {
                    while (mainForm.drMySql.Read())
                    {
                        mainForm.AddPopupButton(mainForm.drMySql.GetString("Area"), string.Empty, btnClientArea.Width, false, true);
                    }
                }
                // The text box and ShowPopup run even when HasRows is false, so in that case the
                // popup opens holding only the text box.
                mainForm.AddPopupTextBox(btnClientArea.Width);
                mainForm.ShowPopup(btnClientArea, frmMain.menuLocation.OverCaller, frmMain.colorScheme.FlyOut, frmMain.menuOffset.Left, frmMain.menuWidth.CallerWidth);
            }
            catch (Exception err)
            {
                // A query failure is reported in a red message; the finally block still closes the
                // reader and restores the cursor.
                mainForm.ShowMessage("Problem loading Areas from database.", err.Message, "&OK", string.Empty, true, default(Boolean), default(Boolean), frmMain.MessageColor.Red);
            }
            finally
            {
                mainForm.drMySql.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnClientCity_Click(object sender, EventArgs e)
        {
            try
            {
                Cursor = Cursors.WaitCursor;
                // Same flow as btnClientArea_Click but over the City column, so the two popups are
                // built independently and either may come back with no buttons.
                mainForm.cmmMySql.CommandText = String.Format("SELECT DISTINCT(City) FROM clients WHERE CompanyID = {0} AND Status = '{1}' ORDER BY City", mainForm.companyID, frmMain.Status.Active);
                mainForm.drMySql = mainForm.cmmMySql.ExecuteReader();
                if (mainForm.drMySql.HasRows)
                {
                    while (mainForm.drMySql.Read())
                    {
                        mainForm.AddPopupButton(mainForm.drMySql.GetString("City"), string.Empty, btnClientCity.Width, false, true);
                    }
                }
                mainForm.AddPopupTextBox(btnClientCity.Width);
                mainForm.ShowPopup(btnClientCity, frmMain.menuLocation.OverCaller, frmMain.colorScheme.FlyOut, frmMain.menuOffset.Left, frmMain.menuWidth.CallerWidth);
            }
            catch (Exception err)
            {
                mainForm.ShowMessage("Problem loading Cities from database.", err.Message, "&OK", string.Empty, true, default(Boolean), default(Boolean), frmMain.MessageColor.Red);
            }
            finally
            {
                mainForm.drMySql.Close();
                Cursor = Cursors.Default;
            }
        }

        private void txtCreditLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, control keys such as Backspace, and a single decimal point; setting
            // Handled swallows a second '.' and any other character, including '-'. For example,
            // with '12.5' already typed, '.' is rejected, while '7' typed at the end gives
            // '12.57'.
            if (e.KeyChar == Convert.ToChar("."))
            {
                if ((txtCreditLimit.Text.Contains(".")))
                    e.Handled = true;
            }
            else if (!char.IsControl(e.KeyChar) & !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtCreditLimit_Leave(object sender, EventArgs e)
        {
            // Reformats the limit through mainForm.FormatToDecimal with 2 and false, then trims
            // it; later reads strip spaces before Convert.ToDecimal.
            txtCreditLimit.Text = mainForm.FormatToDecimal(txtCreditLimit.Text, 2, false).Trim();
        }

        public void HandleClientOKButton()
        {
            // An empty name stops the save before anything is written, and focus returns to the
            // name box.
            if (txtClientName.Text.Length == 0)
            {
                // hideFlyout is held false only while the message is up and is set back to true
                // straight after it.
                hideFlyout = false;
                mainForm.ShowMessage("Empty Client Name", "Please provide a name for this client", "OK", string.Empty, true, default(Boolean), default(Boolean), frmMain.MessageColor.Blue);
                txtClientName.Focus();
                hideFlyout = true;
            }
            else
            {
                // The save comes first. SaveClientDetails returns 0 after showing its own error,
                // so each follow-up step below runs only for a positive ID.
                int clientID = SaveClientDetails();
                if (clientID > 0)
                {
                    if (mainForm.clientState == frmMain.ClientStates.Add)
                    {
                        // Adding from the main screen makes the new client the invoice client
                        // through clientID_Invoice and clientName_Invoice, returns to the main
                        // layout and ends Add mode.
                        if (mainForm.tabMain.SelectedTab == mainForm.pMain)
                        {
                            mainForm.btnClientSearch.Text = txtClientName.Text;
                            //set global client variables (for the main screen searchbox)
                            mainForm.clientID_Invoice = clientID;
                            mainForm.clientName_Invoice = txtClientName.Text;
                            // The override value box must hold a number once its spaces are
                            // removed; ClearClientDetails seeds it with '0'.
                            SetPriceOverrideRuleAndValue(btnPriceOverrideRule.Text, Convert.ToDecimal(txtPriceOverrideValue.Text.Replace(" ", "")));
                            mainForm.CurrScreenLayout = frmMain.screenLayout.Main;
                            mainForm.SetButtonBarState();
                            mainForm.clientState = frmMain.ClientStates.NA;
                        }
                        else if (mainForm.tabMain.SelectedTab == mainForm.pClientSearch)
                        {
                            // Adding from the client-search tab leaves clientState at Add. After
                            // the new row is pushed to the grid, the cleared form is ready for the
                            // next client, and each further save inserts another row.
                            mainForm.ShowNotification(String.Format("Client - {0} created", txtClientName.Text), string.Empty, frmMain.NotificationColor.Green);
                            ReflectClientUpdate(clientID);
                            ClearClientDetails();
                            txtClientName.Focus();
                        }
                    }
                    else if (mainForm.clientState == frmMain.ClientStates.Edit)
                    {
                        // Copies the new name into the stored ClientName of this client's rows in
                        // ten transaction tables. The copies go as one multi-statement batch that
                        // reuses the single @ClientName parameter.
                        StringBuilder sb = new StringBuilder();
                        sb.AppendFormat("UPDATE cash_sales SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);
                        sb.AppendFormat("UPDATE cash_refunds SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);
                        sb.AppendFormat("UPDATE credit_sales SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);
                        sb.AppendFormat("UPDATE credit_notes SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);
                        sb.AppendFormat("UPDATE debtor_journals SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);
                        sb.AppendFormat("UPDATE receipts SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);
                        sb.AppendFormat("UPDATE quotations SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);
                        sb.AppendFormat("UPDATE proforma_invoices SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);
                        sb.AppendFormat("UPDATE ibt SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);
                        sb.AppendFormat("UPDATE ibt_returns SET ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", mainForm.companyID, clientID);

                        mainForm.cmmMySql.CommandText = sb.ToString();
                        // Parameters left by SaveClientDetails are still on the shared command, so
                        // they are cleared before the name is bound.
                        mainForm.cmmMySql.Parameters.Clear();
                        mainForm.cmmMySql.Parameters.AddWithValue("@ClientName", txtClientName.Text);
                        mainForm.cmmMySql.ExecuteNonQuery();

                        mainForm.ShowNotification(String.Format("Client - {0} updated", txtClientName.Text), string.Empty, frmMain.NotificationColor.Green);
                        // ReflectClientUpdate runs while clientState is still Edit, so it
                        // overwrites the grid's current row instead of inserting a new one.
                        ReflectClientUpdate(clientID);

                        //update global variable (for the main screen searchbox)
                        if (mainForm.clientID_Invoice == clientID)
                            mainForm.selClientCreditLimit = Convert.ToDecimal(txtCreditLimit.Text.Replace(" ", ""));

                        // Focus returns to the main search box. When no transaction type is in
                        // progress, the divider and the Next button are hidden too.
                        mainForm.txtClientSearch.Focus();
                        if (mainForm.CurrTransType == frmMain.transType.NA)
                        {
                            mainForm.lblDivider1.Visible = false;
                            mainForm.btnNext.Visible = false;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Resets the form for a new client. Text boxes are emptied, the rule goes back to
        /// PriceOverrideDefault with its value fields hidden, and the override value and credit
        /// limit are set to '0', so later decimal conversions of those boxes receive a number.
        /// </summary>
        public void ClearClientDetails()
        {
            txtClientName.Text = string.Empty;
            txtClientBillingAddress.Text = string.Empty;
            txtClientEmail.Text = string.Empty;
            txtClientContactNo.Text = string.Empty;
            txtClientNote.Text = string.Empty;
            btnPriceOverrideRule.Text = PriceOverrideDefault;
            txtPriceOverrideValue.Visible = false;
            lblOverrideValue.Visible = false;
            txtPriceOverrideValue.Text = "0";
            btnClientArea.Text = string.Empty;
            btnClientCity.Text = string.Empty;
            txtCreditLimit.Text = "0";
        }

        /// <summary>
        /// Copies row Index of grdClients into the form column by column. Each cell read must hold
        /// a value, because Value.ToString() is called on it directly. The override value fields
        /// then follow the same rule test SetClientScreenControls uses, without its regular-client
        /// check.
        /// </summary>
        public void LoadSelectedClientDetails(int Index)
        {
            txtClientName.Text = mainForm.grdClients[mainForm.cClientName.Index, Index].Value.ToString();
            txtClientBillingAddress.Text = mainForm.grdClients[mainForm.cClientBillingInfo.Index, Index].Value.ToString();
            txtClientEmail.Text = mainForm.grdClients[mainForm.cClientEmail.Index, Index].Value.ToString();
            txtClientContactNo.Text = mainForm.grdClients[mainForm.cClientContactNo.Index, Index].Value.ToString();
            txtClientNote.Text = mainForm.grdClients[mainForm.cClientNote.Index, Index].Value.ToString();
            btnPriceOverrideRule.Text = mainForm.grdClients[mainForm.cClientPriceOverrideRule.Index, Index].Value.ToString();
            txtPriceOverrideValue.Text = mainForm.grdClients[mainForm.cClientPriceOverrideValue.Index, Index].Value.ToString();
            btnClientArea.Text = mainForm.grdClients[mainForm.cClientArea.Index, Index].Value.ToString();
            btnClientCity.Text = mainForm.grdClients[mainForm.cClientCity.Index, Index].Value.ToString();
            // The credit limit goes through the same formatting as txtCreditLimit_Leave, so a
            // loaded value looks like a typed one.
            txtCreditLimit.Text = mainForm.FormatToDecimal(mainForm.grdClients[mainForm.cClientCreditLimit.Index, Index].Value.ToString(), 2, false).Trim();
            if (btnPriceOverrideRule.Text == PriceOverrideDefault)
            {
                txtPriceOverrideValue.Visible = false;
                lblOverrideValue.Visible = false;
            }
            else
            {
                txtPriceOverrideValue.Visible = true;
                lblOverrideValue.Visible = true;
            }
        }

        /// <summary>
        /// Writes the form to the clients table and returns the client's ID, or 0 after showing an
        /// error. Add mode inserts a new row. Edit mode updates the client found in the grid's
        /// current row, so that row must still be the client being edited.
        /// </summary>
        public int SaveClientDetails()
        {
            int ClientID = 0;
            try
            {
                Cursor = Cursors.WaitCursor;
                if (mainForm.clientState == frmMain.ClientStates.Add)
                {
                    // The next ID is the company's highest ClientID plus one, or 1 when the
                    // company has no clients: with a maximum of 41, the new client gets 42.
                    mainForm.cmmMySql.CommandText = "SELECT IFNULL(MAX(ClientID) + 1, 1) FROM clients WHERE CompanyID = " + mainForm.companyID;
                    ClientID = Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());

                    // MySQL's INSERT ... SET form takes the same column list as UPDATE ... SET, so
                    // the one builder below serves both modes.
                    mainForm.cmmMySql.CommandText = "INSERT INTO clients SET ";
                }
                else if (mainForm.clientState == frmMain.ClientStates.Edit)
                {
                    // Edit mode reads the ID from the ClientID cell of the grid's current row.
                    ClientID = Convert.ToInt32(mainForm.grdClients[mainForm.cClientID.Index, mainForm.grdClients.CurrentRow.Index].Value.ToString());
                    mainForm.cmmMySql.CommandText = "UPDATE clients SET ";
                }
                StringBuilder sb = new StringBuilder();
                sb.AppendFormat("ClientID = '{0}', ", ClientID.ToString());
                sb.Append("Name = @Name, ");
                sb.Append("Email = @Email, ");
                sb.Append("BillingAddress = @BillingAddress, ");
                sb.Append("ContactNo = @ContactNo, ");
                sb.AppendFormat("CompanyID = '{0}', ", mainForm.companyID);
                sb.Append("Note = @Note, ");
                sb.Append("Area = @Area, ");
                sb.Append("City = @City, ");
                sb.Append("PriceOverrideRule = @PriceOverrideRule, ");
                sb.Append("PriceOverrideValue = @PriceOverrideValue, ");
                // Status is written only for walk-in clients. Otherwise the column is left out, so
                // an insert takes the table's default and an update keeps the stored value.
                if (optWalkIn.Checked)
                    sb.Append("Status = 'WalkIn', ");
                sb.Append("CreditLimit = @CreditLimit");

                mainForm.cmmMySql.CommandText += sb.ToString();

                if (mainForm.clientState == frmMain.ClientStates.Edit)
                {
                    // Only the update needs a WHERE clause; the insert ends after CreditLimit.
                    mainForm.cmmMySql.CommandText += string.Format(" WHERE ClientID = {0} AND CompanyID = {1}", ClientID, mainForm.companyID);
                }

                // Clearing removes parameters left on the shared command by earlier statements
                // before the ten bound here are added.
                mainForm.cmmMySql.Parameters.Clear();
                mainForm.cmmMySql.Parameters.AddWithValue("@Name", txtClientName.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@Email", txtClientEmail.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@BillingAddress", txtClientBillingAddress.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@ContactNo", txtClientContactNo.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@Note", txtClientNote.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@Area", btnClientArea.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@City", btnClientCity.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@PriceOverrideRule", btnPriceOverrideRule.Text);
                mainForm.cmmMySql.Parameters.AddWithValue("@PriceOverrideValue", txtPriceOverrideValue.Text);
                // The credit limit loses its spaces before binding; the other values are bound
                // exactly as they appear in the form.
                mainForm.cmmMySql.Parameters.AddWithValue("@CreditLimit", txtCreditLimit.Text.Replace(" ", ""));

                mainForm.cmmMySql.ExecuteNonQuery();
                
                return ClientID;
            }
            catch (Exception err)
            {
                // The cursor is restored before the error message, so the dialog doesn't appear
                // under a wait cursor; finally resets it again on every path.
                Cursor = Cursors.Default;
                mainForm.ShowMessage("Problem saving client", err.Message, "OK", string.Empty, true, default(Boolean), default(Boolean), frmMain.MessageColor.Red);
                return 0;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Pushes the form's values into grdClients without re-querying. Add inserts one blank row
        /// at the top and fills index 0, while Edit overwrites the current row. This must run
        /// before clientState changes, since the state picks between the two.
        /// </summary>
        public void ReflectClientUpdate(int clientID)
        {
            int rowIndex = 0;
            if (mainForm.clientState == frmMain.ClientStates.Add)
            {
                mainForm.grdClients.Rows.Insert(0, 1);
            }
            else if (mainForm.clientState == frmMain.ClientStates.Edit)
            {
                rowIndex = mainForm.grdClients.CurrentRow.Index;
            }
            // Writes back the ID plus the same ten columns that LoadSelectedClientDetails reads,
            // so loading this row later brings back what the form held.
            mainForm.grdClients[mainForm.cClientID.Index, rowIndex].Value = clientID.ToString();
            mainForm.grdClients[mainForm.cClientName.Index, rowIndex].Value = txtClientName.Text;
            mainForm.grdClients[mainForm.cClientBillingInfo.Index, rowIndex].Value = txtClientBillingAddress.Text;
            mainForm.grdClients[mainForm.cClientEmail.Index, rowIndex].Value = txtClientEmail.Text;
            mainForm.grdClients[mainForm.cClientContactNo.Index, rowIndex].Value = txtClientContactNo.Text;
            mainForm.grdClients[mainForm.cClientNote.Index, rowIndex].Value = txtClientNote.Text;
            mainForm.grdClients[mainForm.cClientPriceOverrideRule.Index, rowIndex].Value = btnPriceOverrideRule.Text;
            mainForm.grdClients[mainForm.cClientPriceOverrideValue.Index, rowIndex].Value = txtPriceOverrideValue.Text;
            mainForm.grdClients[mainForm.cClientArea.Index, rowIndex].Value = btnClientArea.Text;
            mainForm.grdClients[mainForm.cClientCity.Index, rowIndex].Value = btnClientCity.Text;
            mainForm.grdClients[mainForm.cClientCreditLimit.Index, rowIndex].Value = txtCreditLimit.Text;
        }

        private void chkPaidInFull_CheckedChanged(object sender, EventArgs e)
        {
            // The split-receipt button is offered only when the payment is not in full.
            btnSplitReceipt.Visible = !chkPaidInFull.Checked;
            if (chkPaidInFull.Checked)
            {
                // Paid in full copies the total due. It takes the flyout's own total when the
                // flyout was opened for a receipt; otherwise, when the current type is a receipt,
                // it takes the main form's transaction-search total with spaces removed. In any
                // other case the amount is left as it was.
                if (flyOutReason == frmFlyOut.Caller.Receipt)
                {
                    txtAmountPaid.Text = lblTotDue.Text;
                }
                else if (mainForm.CurrTransType == frmMain.transType.rcpt)
                {
                    txtAmountPaid.Text = mainForm.lblTransSearchTotDue.Text.Replace(" ", "");
                }
            }
            else
            {
                // Unchecking clears the amount and focuses it. The Enter handler then records the
                // empty text as the value to restore, so leaving without typing keeps the box
                // empty.
                txtAmountPaid.Text = string.Empty;
                txtAmountPaid.Focus();
            }
        }

        /// <summary>
        /// Holds the amount box's text from the moment the box gained focus, so txtAmountPaid_Leave
        /// can put it back when nothing new was typed.
        /// </summary>
        private string origAmountPaid;

        private void txtAmountPaid_Enter(object sender, EventArgs e)
        {
            // The box is emptied on entry so typing starts fresh. For example, with '250.00'
            // showing, tabbing in and out again without typing restores '250.00'.
            origAmountPaid = txtAmountPaid.Text;
            txtAmountPaid.Text = string.Empty;
        }

        private void txtAmountPaid_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Accepts digits, control keys, one '.' and one '-'. The minus is accepted at any
            // caret position; only a second '-' is refused.
            if (e.KeyChar == Convert.ToChar("."))
            {
                if ((txtAmountPaid.Text.Contains(".")))
                    e.Handled = true;
            }
            else if (e.KeyChar == Convert.ToChar("-"))
            {
                if ((txtAmountPaid.Text.Contains("-")))
                    e.Handled = true;
                else 
                    e.Handled = false;
            }
            else if (!char.IsControl(e.KeyChar) & !char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }

        private void txtAmountPaid_Leave(object sender, EventArgs e)
        {
            // Empty text means nothing was typed, so the value from entry comes back. Anything
            // else is reformatted through FormatToDecimal with 2 and false, as the credit limit
            // is.
            if (txtAmountPaid.Text.Length == 0)
                txtAmountPaid.Text = origAmountPaid;
            else
                txtAmountPaid.Text = mainForm.FormatToDecimal(txtAmountPaid.Text, 2, false);
        }

        private void btnPaymentMethod_Click(object sender, EventArgs e)
        {

            // btnReceiptMethod is passed as the target; AddReceipt later stores its Text as the
            // receipt's PaymentMethod.
            mainForm.LoadPaymentMethods(btnReceiptMethod, tlpAddPayment, frmMain.colorScheme.FlyOut);
        }

        /// <summary>
        /// Records an account receipt for the checked rows of the main form's transaction-search
        /// grid inside one database transaction. It returns '|' followed by the receipt ID after a
        /// commit, or the bare error text on failure, so callers can tell success by the leading
        /// '|'.
        /// </summary>
        private string DoTrans_AccReceipt(int salesID)
        {
            int receiptID = 0;

            //create a transaction
            MySqlTransaction tr = mainForm.cnnMySql.BeginTransaction();
            // The shared command is bound to the transaction, so AddReceipt's statements, which
            // use the same command, commit or roll back together.
            mainForm.cmmMySql.Connection = mainForm.cnnMySql;
            mainForm.cmmMySql.Transaction = tr;


            try
            {
                // Spaces are stripped before conversion, as elsewhere in this form, because
                // Convert.ToDecimal would reject the spaced text.
                decimal TotalDue = Convert.ToDecimal(mainForm.lblTransSearchTotDue.Text.Replace(" ", ""));
                decimal totAmountPaid = Convert.ToDecimal(txtAmountPaid.Text.Replace(" ", ""));
                decimal RemainingAmountPaid = totAmountPaid;

                // A first pass sums the due amounts of checked rows that are negative; for
                // example, rows of -30 and -20 give -50. This total is used only when the payment
                // falls short.
                decimal totCreditNotes = 0;
                foreach (DataGridViewRow row in mainForm.grdTransSearch.Rows)
                {
                    // EditedFormattedValue reflects a tick the user has just made, even if that
                    // cell edit is not yet committed.
                    if ((bool)mainForm.grdTransSearch[mainForm.cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                    {
                        //find the total due
                        decimal DueAmount = Convert.ToDecimal(mainForm.grdTransSearch[mainForm.cTransSearchTotDue.Index, row.Index].Value.ToString().Replace(" ", ""));
                        if (DueAmount < 0)
                            totCreditNotes += DueAmount;
                    }
                }

                decimal TotAmountAllocated = 0;
                string RelTransType = string.Empty;
                int RelDocNo = 0;
                // Paying at least the total due settles every checked row in full. Otherwise the
                // payment is spread over the checked rows in grid order.
                if ((totAmountPaid >= TotalDue))
                {
                    // Creates one receipt for exactly the total due; any excess is handled after
                    // the rows are linked.
                    receiptID = AddReceipt(salesID, TotalDue);

                    foreach (DataGridViewRow row in mainForm.grdTransSearch.Rows)
                    {
                        if ((bool)mainForm.grdTransSearch[mainForm.cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                        {
                            TotAmountAllocated = Convert.ToDecimal(mainForm.grdTransSearch[mainForm.cTransSearchTotDue.Index, row.Index].Value.ToString().Replace(" ", ""));
                            RelTransType = mainForm.grdTransSearch[mainForm.cTransSearchTransType.Index, row.Index].EditedFormattedValue.ToString();
                            RelDocNo = Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchDocNo.Index, row.Index].EditedFormattedValue);
                            // Each checked row is linked to the receipt with its full due amount,
                            // negative rows included.
                            UpdateRelReceiptID(receiptID, RelTransType, RelDocNo, TotAmountAllocated);
                        }
                    }
                    // On an overpayment the difference is either given back as change or kept on
                    // the account, and the OK return takes the change branch. For example, a total
                    // due of 200 and a payment of 250 give a Diff of 50.
                    if (totAmountPaid > TotalDue)
                    {
                        decimal Diff = totAmountPaid - TotalDue;
                        if (mainForm.ShowMessage("Difference of " + Diff.ToString(), "Would you like to give this amount back to the client as change, \nor let this amount show as a credit on the client's account?", "Give change", "Credit acc.", true, true, default(Boolean), frmMain.MessageColor.Blue) == frmMain.MessageReturn.OK)
                        {
                            // The change branch writes nothing more to the database. It switches
                            // the main total display to show the change and hides subtotal and
                            // VAT.
                            mainForm.lblSubTotal_Label.Visible = false;
                            mainForm.lblSubTotal.Visible = false;
                            mainForm.lblTotVAT_Label.Visible = false;
                            mainForm.lblTotVat.Visible = false;
                            mainForm.lblTotal_Label.Text = frmMain.TotDueLabel_Change;
                            mainForm.lblTotal.Text = Diff.ToString();
                        }
                        else
                        {
                            // The credit branch adds a second receipt for the difference. It links
                            // that receipt to the last checked row's document, because
                            // RelTransType and RelDocNo still hold that row's values after the
                            // loop, and this second receipt's ID is the one returned.
                            receiptID = AddReceipt(salesID, Diff);
                            UpdateRelReceiptID(receiptID, RelTransType, RelDocNo, Diff);
                        }
                    }
                }
                else
                {
                    // On a short payment, one receipt is created for the amount actually paid.
                    receiptID = AddReceipt(salesID, totAmountPaid);

                    // Subtracting the negative credit-note total raises the amount available to
                    // positive rows, because credit-note rows are linked below without consuming
                    // it.
                    RemainingAmountPaid = RemainingAmountPaid - totCreditNotes;

                    foreach (DataGridViewRow row in mainForm.grdTransSearch.Rows)
                    {
                        if ((bool)mainForm.grdTransSearch[mainForm.cTransSearchCheck.Index, row.Index].EditedFormattedValue)
                        {
                            TotAmountAllocated = Convert.ToDecimal(mainForm.grdTransSearch[mainForm.cTransSearchTotDue.Index, row.Index].Value.ToString().Replace(" ", ""));
                            RelTransType = mainForm.grdTransSearch[mainForm.cTransSearchTransType.Index, row.Index].EditedFormattedValue.ToString();
                            RelDocNo = Convert.ToInt32(mainForm.grdTransSearch[mainForm.cTransSearchDocNo.Index, row.Index].EditedFormattedValue);

                            // Worked example, 150 paid over checked rows of 100, -30 and 120: the
                            // available amount starts at 180. The 100 row takes 100, leaving 80;
                            // the -30 row is linked at -30 and leaves 80; the 120 row takes the 80
                            // and leaves 0, so the links total 150.
                            decimal ThisPayment = new decimal(0.00);
                            if (RemainingAmountPaid > TotAmountAllocated)
                                ThisPayment = TotAmountAllocated;
                            else
                                ThisPayment = RemainingAmountPaid;

                            // A positive row reached after the amount is used up gets 0 and is not
                            // linked. A negative row is still linked, because 0 exceeds its
                            // amount.
                            if (ThisPayment != 0)
                                UpdateRelReceiptID(receiptID, RelTransType, RelDocNo, ThisPayment);

                            // only reduce the remaining amount for transactions with a positive amount due
                            if (TotAmountAllocated > new decimal(0.00))
                            {
                                if (RemainingAmountPaid > TotAmountAllocated)
                                    RemainingAmountPaid = RemainingAmountPaid - TotAmountAllocated;
                                else
                                    RemainingAmountPaid = new decimal(0.00);
                            }
                        }
                    }
                }
                //if we made it this far, save (commit) the query
                tr.Commit();

                //set global variables
                mainForm.LastTransID = receiptID;
                // These globals are set only after a successful commit. When the excess was
                // credited to the account, LastTransID holds the second receipt's ID.
                mainForm.lastTransClientID = mainForm.clientID_Receipt;
                mainForm.LastTransType = frmMain.transType.rcpt;

                return "|" + receiptID.ToString();
            }
            catch (Exception err)
            {
                //somewhere along the way there was a problem, so rollback all queries
                tr.Rollback();

                try
                {
                    // After the rollback, the error text is written into ClientName of the
                    // receipts row with this TransID and then returned. receiptID is still 0 if
                    // the failure came before the first AddReceipt.
                    mainForm.cmmMySql.CommandText = "UPDATE receipts SET ClientName = @ErrorMessage WHERE TransID = " + receiptID + " AND CompanyID = " + mainForm.companyID;
                    mainForm.cmmMySql.Parameters.Clear();
                    mainForm.cmmMySql.Parameters.AddWithValue("@ErrorMessage", err.Message);
                    mainForm.cmmMySql.ExecuteNonQuery();
                    return err.Message;
                }
                catch (MySqlException err2)
                {
                    // If that write also throws, it is tried once more with the second error's
                    // text, single quotes replaced by backquotes. Any further MySqlException is
                    // ignored, so the second message is the one returned.
                    mainForm.cmmMySql.CommandText = "UPDATE receipts SET ClientName = @ErrorMessage WHERE TransID = " + receiptID + " AND CompanyID = " + mainForm.companyID;
                    mainForm.cmmMySql.Parameters.Clear();
                    mainForm.cmmMySql.Parameters.AddWithValue("@ErrorMessage", err2.Message.Replace("'","`"));
                    try { mainForm.cmmMySql.ExecuteNonQuery(); } catch (MySqlException) { }
                    return err2.Message;
                }
            }
        }

        /// <summary>
        /// Creates one receipt row and reduces the client's TotalDue by Amount, returning the new
        /// receipt's TransID. It runs on the shared command, so when called from DoTrans_AccReceipt
        /// it joins that transaction.
        /// </summary>
        private int AddReceipt(int SalesID, decimal Amount)
        {
            StringBuilder sbInsert = new StringBuilder();
            StringBuilder sbUpdate = new StringBuilder();

            // The next TransID for the company is the highest plus one, or 1 for the company's
            // first receipt.
            mainForm.cmmMySql.CommandText = "SELECT IFNULL(MAX(TransID) + 1, 1) FROM receipts WHERE CompanyID = " + mainForm.companyID;
            int receiptID = Convert.ToInt32(mainForm.cmmMySql.ExecuteScalar());

            // The row is created with only its key columns, and the UPDATE that follows in the
            // same batch fills in the rest, so insert and fill reach the server as one command.
            sbInsert.AppendFormat("INSERT INTO receipts SET CompanyID = {0}, TransID = {1};\r\n", mainForm.companyID, receiptID);

            sbUpdate.AppendFormat("CompanyID = '{0}', ", mainForm.companyID);
            sbUpdate.AppendFormat("SalesID = '{0}', ", SalesID);
            sbUpdate.AppendFormat("ClientID = '{0}', ", mainForm.clientID_Receipt);
            // Local time, written in the text form MySQL accepts for a DATETIME value.
            sbUpdate.AppendFormat("Date = '{0}', ", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss"));
            sbUpdate.Append("ClientName = @ReceiptClientName, ");
            // Amount is formatted straight into the SQL text, while the name, method, rep and note
            // go through parameters.
            sbUpdate.AppendFormat("AmountPaid = {0}, ", Amount.ToString());
            sbUpdate.Append("PaymentMethod = @ReceiptPaymentMethod, ");
            sbUpdate.Append("IsForAccount = 1, ");
            sbUpdate.Append("SalesRep = @ReceiptSalesRep, ");
            sbUpdate.Append("StatementNote = @ReceiptStatementNote");

            sbInsert.AppendFormat("UPDATE receipts SET {0} WHERE TransID = {1} AND CompanyID = {2};\r\n", sbUpdate.ToString(), receiptID, mainForm.companyID);
            // The client's balance drops by the receipt amount: a TotalDue of 900 with a receipt
            // of 150 becomes 750.
            sbInsert.AppendFormat("UPDATE clients SET TotalDue = TotalDue - {0}, LastAccountTransDate = NOW(), LastReceiptDate = NOW() , LastAccountTransDate = NOW(), LastReceiptDate = NOW() WHERE ClientID = {1} AND CompanyID = {2};\r\n", Amount.ToString(), mainForm.clientID_Receipt, mainForm.companyID);

            mainForm.cmmMySql.CommandText = sbInsert.ToString();
            mainForm.cmmMySql.Parameters.Clear();
            mainForm.cmmMySql.Parameters.AddWithValue("@ReceiptClientName", mainForm.clientName_Receipt);
            mainForm.cmmMySql.Parameters.AddWithValue("@ReceiptPaymentMethod", btnReceiptMethod.Text);
            // The sales rep is currentUserName only in multi-user mode; otherwise it is stored
            // empty.
            mainForm.cmmMySql.Parameters.AddWithValue("@ReceiptSalesRep", (mainForm.isMultiUser ? mainForm.currentUserName : string.Empty));
            // The statement note is stored with the 'RCPT - ' prefix even when the note box is
            // empty.
            mainForm.cmmMySql.Parameters.AddWithValue("@ReceiptStatementNote", "RCPT - " + txtReceiptStatementNote.Text);
            mainForm.cmmMySql.ExecuteNonQuery();

            return receiptID;
        }

    }
}
