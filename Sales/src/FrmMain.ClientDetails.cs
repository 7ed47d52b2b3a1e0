/*
 * Manages the client detail form: choosing regular or walk-in entry, moving focus between fields,
 * filtering keystrokes in the numeric boxes, filling the area, city and industry pick-lists from
 * values already stored for active clients, and saving. HandleClientOKButton validates the name
 * and number and calls SaveClientDetails, which inserts or updates according to clientState. After
 * an edit it copies the new number and name into each transaction table for that client; after an
 * add it returns to whichever layout opened the form. Every query reuses the shared cmmMySql
 * command and its parameter collection, so the save paths clear parameters before adding their own
 * and again afterwards. origClientNumber is set by LoadSelectedClientDetails or cleared by
 * ClearClientDetails, and lets the number field skip the duplicate check when an edit keeps the
 * same number.
 */
#region USING DIRECTIVES

using System;
using System.Linq;
using System.Text;
using System.Windows.Forms;

#endregion

namespace Program
{
    public partial class FrmMain : Form
    {
        /// <summary>
        /// Regular clients show the extended detail panel and walk-ins hide it. In both cases focus
        /// returns to the name box so entry starts at the top.
        /// </summary>
        private void OptRegular_Click(object sender, EventArgs e)
        {
            TlpClientDetailsExt.Visible = true;
            TxtClientName.Focus();
        }
        private void OptWalkIn_Click(object sender, EventArgs e)
        {
            TlpClientDetailsExt.Visible = false;
            TxtClientName.Focus();
        }
        /// <summary>
        /// The Leave handlers chain focus from name to billing address to client number. Each one
        /// checks Visible first, so a field that is currently hidden is skipped rather than given
        /// focus.
        /// </summary>
        private void TxtClientName_Leave(object sender, EventArgs e)
        {
            if (TxtClientBillingAddress.Visible) TxtClientBillingAddress.Focus();
        }
        private void TxtClientBillingAddress_Leave(object sender, EventArgs e)
        {
            if (TxtClientNumber.Visible) TxtClientNumber.Focus();
        }
        /// <summary>
        /// In add mode every new number is checked for duplicates. In edit mode the check runs only
        /// when the number differs from origClientNumber, so leaving a client's own unchanged
        /// number does not trigger it.
        /// </summary>
        private void TxtClientNumber_Leave(object sender, EventArgs e)
        {
            if (clientState == ClientState.Add)
            {
                CheckForDuplicateClient();
            }
            else if (clientState == ClientState.Edit)
            {
                if (TxtClientNumber.Text != origClientNumber)
                {
                    CheckForDuplicateClient();
                }
            }
        }
        /// <summary>
        /// Builds a six-entry menu, one entry per override rule or fixed price level, each as wide
        /// as the button, and opens it over the button aligned to its left edge.
        /// </summary>
        private void BtnPriceOverrideRule_Click(object sender, EventArgs e)
        {
            AddDropDownButton(PriceOverrideDefault, "rule_normal", BtnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverrideDiscount, "rule_discount", BtnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverrideProfit, "rule_profit", BtnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverridePrice1, "price1", BtnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverridePrice2, "price2", BtnPriceOverrideRule.Width, false, true);
            AddDropDownButton(PriceOverridePrice3, "price3", BtnPriceOverrideRule.Width, false, true);
            ShowDropDown(BtnPriceOverrideRule, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
        }
        /// <summary>
        /// An empty caption falls back to PriceOverrideDefault. Setting Text raises this handler
        /// again, and that pass then sees the default rule. The value box and its label are shown
        /// only for rules outside the default and the three fixed price levels; those four need no
        /// extra number.
        /// </summary>
        private void BtnPriceOverrideRule_TextChanged(object sender, EventArgs e)
        {
            if (BtnPriceOverrideRule.Text.Length == 0) BtnPriceOverrideRule.Text = PriceOverrideDefault;
            if (BtnPriceOverrideRule.Text == PriceOverrideDefault || BtnPriceOverrideRule.Text == PriceOverridePrice1 || BtnPriceOverrideRule.Text == PriceOverridePrice2 ||
            BtnPriceOverrideRule.Text == PriceOverridePrice3)
            {
                TxtPriceOverrideValue.Visible = false;
                lblOverrideValue.Visible = false;
            }
            else
            {
                TxtPriceOverrideValue.Visible = true;
                lblOverrideValue.Visible = true;
            }
        }
        /// <summary>
        /// Allows digits, control keys such as Backspace, at most one '.' and at most one '-'. Any
        /// other key is swallowed by setting Handled.
        /// </summary>
        private void TxtPriceOverrideValue_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtPriceOverrideValue.Text.Contains("."))
                    e.Handled = true;
            }
            else if (e.KeyChar == '-')
            {
                if (TxtPriceOverrideValue.Text.Contains("-"))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// When focus leaves, the value is rewritten through FormatToDecimal with two decimal
        /// places, so the text stored on save is the formatted form.
        /// </summary>
        private void TxtPriceOverrideValue_Leave(object sender, EventArgs e)
        {
            TxtPriceOverrideValue.Text = FormatToDecimal(TxtPriceOverrideValue.Text, 2, false);
        }
        /// <summary>
        /// Lists each distinct Area already used by active clients of this company, followed by a
        /// free-text entry so a new area can be typed, and opens the list over the button. The city
        /// and industry handlers below follow the same pattern on their own columns.
        /// </summary>
        private void BtnClientArea_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                cmmMySql.CommandText = string.Format("SELECT DISTINCT(Area) FROM clients WHERE CompanyID = {0} AND `Status` = '{1}' ORDER BY Area", companyID, Status.Active);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        AddDropDownButton(drMySql.GetString("Area"), string.Empty, BtnClientArea.Width, false, true);
                    }
                }
                // The text entry is added even when the query returns no rows, so the list still
                // allows a value to be typed in.
                AddDropDownTextBox(BtnClientArea.Width);
                ShowDropDown(BtnClientArea, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            }
            catch (Exception ex)
            {
                // The connection-status timer is stopped while the modal message is open and
                // restarted afterwards, as is done around every message in this class.
                tConnectionStatus.Stop();
                ShowMessage("Problem loading Areas from database.", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            }
            finally
            {
                // Closing the reader in finally frees the shared connection for the next command,
                // whether or not the read succeeded.
                drMySql.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void BtnClientCity_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                cmmMySql.CommandText = string.Format("SELECT DISTINCT(City) FROM clients WHERE CompanyID = {0} AND `Status` = '{1}' ORDER BY City", companyID, Status.Active);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        AddDropDownButton(drMySql.GetString("City"), string.Empty, BtnClientCity.Width, false, true);
                    }
                }
                AddDropDownTextBox(BtnClientCity.Width);
                ShowDropDown(BtnClientCity, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            }
            catch (Exception ex)
            {
                tConnectionStatus.Stop();
                ShowMessage("Problem loading Cities from database.", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            }
            finally
            {
                drMySql.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void BtnClientIndustry_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                cmmMySql.CommandText = string.Format("SELECT DISTINCT(Industry) FROM clients WHERE CompanyID = {0} AND `Status` = '{1}' ORDER BY Industry", companyID, Status.Active);
                drMySql = cmmMySql.ExecuteReader();
                if (drMySql.HasRows)
                {
                    while (drMySql.Read())
                    {
                        AddDropDownButton(drMySql.GetString("Industry"), string.Empty, BtnClientIndustry.Width, false, true);
                    }
                }
                AddDropDownTextBox(BtnClientIndustry.Width);
                ShowDropDown(BtnClientIndustry, MenuLocation.OverCaller, MenuOffset.Left, MenuWidth.CallerWidth);
            }
            catch (Exception ex)
            {
                tConnectionStatus.Stop();
                ShowMessage("Problem loading Industries from database.", ex.Message, "&OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
            }
            finally
            {
                drMySql.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same filter as the override value, except no minus sign is accepted, so a credit limit
        /// can only be typed as a non-negative number.
        /// </summary>
        private void TxtCreditLimit_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '.')
            {
                if (TxtCreditLimit.Text.Contains('.'))
                    e.Handled = true;
            }
            else if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar))
            {
                e.Handled = true;
            }
        }
        /// <summary>
        /// The limit is reformatted to two decimals and trimmed. Any spaces inside the formatted
        /// text are removed later with Replace before it is converted or saved. Focus then moves
        /// back to the client number.
        /// </summary>
        private void TxtCreditLimit_Leave(object sender, EventArgs e)
        {
            TxtCreditLimit.Text = FormatToDecimal(TxtCreditLimit.Text, 2, false).Trim();
            TxtClientNumber.Focus();
        }
        /// <summary>
        /// Checks run in order: the name is always required, and the number is required only while
        /// its box is visible. If neither check fails, the client is saved unless LblClientExist is
        /// showing; in that case nothing happens and no message is given.
        /// </summary>
        private void HandleClientOKButton()
        {
            if (TxtClientName.Text.Length == 0)
            {
                tConnectionStatus.Stop();
                ShowMessage("Empty Client Name", "Please provide a name for this client", "OK", string.Empty, true, false, false, MessageColor.Blue);
                tConnectionStatus.Start();
                TxtClientName.Focus();
            }
            else if (TxtClientNumber.Text.Length == 0 & TxtClientNumber.Visible)
            {
                tConnectionStatus.Stop();
                ShowMessage("Empty Client / Account number", "Please provide a number for this client", "OK", string.Empty, true, false, false, MessageColor.Blue);
                tConnectionStatus.Start();
                TxtClientNumber.Focus();
            }
            else
            {
                if (!LblClientExist.Visible)
                {
                    // SaveClientDetails returns 0 when saving failed and has already shown the
                    // error, so nothing below runs in that case.
                    int clientID = SaveClientDetails();
                    if (clientID > 0)
                    {
                        if (clientState == ClientState.Add)
                        {
                            string clientOrWalkIn = "Client";
                            if (OptWalkIn.Checked) clientOrWalkIn = "Walk-In";
                            ShowNotification(string.Format("{0} - {1} created", clientOrWalkIn, TxtClientName.Text), string.Empty, NotificationColor.Green);
                            // When the form was opened from a transaction, the new client becomes
                            // the invoice client straight away and the transaction screen is
                            // restored. The override value has spaces stripped before
                            // Convert.ToDecimal; ClearClientDetails leaves it as "0", which
                            // converts to 0.
                            if (previousScreenLayout == ScreenLayout.TransCommon)
                            {
                                BtnTrans_ClientSearch.Text = TxtClientName.Text;
                                clientID_Invoice = clientID;
                                clientName_Invoice = TxtClientName.Text;
                                SetPriceOverrideRuleAndValue(BtnPriceOverrideRule.Text, Convert.ToDecimal(TxtPriceOverrideValue.Text.Replace(" ", "")));
                                PrepareScreenLayout(ScreenLayout.TransCommon);
                                GrdTrans.Focus();
                            }
                            else if (previousScreenLayout == ScreenLayout.ClientSearch)
                            {
                                // When the form was opened from client search, the grid is updated
                                // and the form is cleared so another client can be entered.
                                ReflectClientUpdate(clientID);
                                ClearClientDetails();
                                TxtClientName.Focus();
                            }
                        }
                        else if (clientState == ClientState.Edit)
                        {
                            /* Update Transactions that the client data is edited */
                            StringBuilder updateString = new StringBuilder();
                            // Transaction tables keep their own copy of the client number and
                            // name. All of those tables are updated here in one multi-statement
                            // command. Deposits hold only the number. The parameters are cleared
                            // again afterwards so they do not carry over into later commands on
                            // the shared object.
                            cmmMySql.Parameters.Clear();
                            cmmMySql.Parameters.AddWithValue("@ClientNumber", TxtClientNumber.Text);
                            cmmMySql.Parameters.AddWithValue("@ClientName", TxtClientName.Text);
                            updateString.AppendFormat("UPDATE cash_sales SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE cash_refunds SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE credit_sales SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE credit_notes SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE debtor_journals SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE receipts SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE quotations SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE proforma_invoices SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE ibt SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE ibt_returns SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE sales_orders SET ClientNumber = @ClientNumber, ClientName = @ClientName WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            updateString.AppendFormat("UPDATE deposits SET ClientNumber = @ClientNumber WHERE CompanyID = {0} AND ClientID = {1};", companyID, clientID);
                            cmmMySql.CommandText = updateString.ToString();
                            cmmMySql.ExecuteNonQuery();
                            cmmMySql.Parameters.Clear();
                            string clientOrWalkIn = "Client";
                            if (OptWalkIn.Checked) clientOrWalkIn = "Walk-In";
                            ShowNotification(string.Format("{0} - {1} updated", clientOrWalkIn, TxtClientName.Text), string.Empty, NotificationColor.Green);
                            ReflectClientUpdate(clientID);
                            // If the edited client is also the client on the open invoice, the
                            // cached selClientCreditLimit is refreshed, because
                            // HasCreditLimitBeenReached compares against it.
                            if (clientID_Invoice == clientID) /* To refresh info for possible transaction in play */
                                selClientCreditLimit = Convert.ToDecimal(TxtCreditLimit.Text.Replace(" ", "")); /* prevent stale Client screen data from appearing */
                            PrepareScreenLayout(ScreenLayout.ClientSearch);
                            txtClientSearch.Focus();
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Resets the form to a blank add state. The numeric boxes are set to "0" rather than left
        /// empty so later Convert.ToDecimal calls on them receive a number.
        /// </summary>
        private void ClearClientDetails()
        {
            origClientNumber = string.Empty;
            TxtClientNumber.Text = string.Empty;
            LblClientExist.Visible = false;
            TxtClientName.Text = string.Empty;
            TxtClientBillingAddress.Text = string.Empty;
            TxtClientEmail.Text = string.Empty;
            TxtClientContactNo.Text = string.Empty;
            TxtClientNote.Text = string.Empty;
            BtnPriceOverrideRule.Text = PriceOverrideDefault;
            TxtPriceOverrideValue.Visible = false;
            lblOverrideValue.Visible = false;
            TxtPriceOverrideValue.Text = "0";
            BtnClientArea.Text = string.Empty;
            BtnClientCity.Text = string.Empty;
            BtnClientIndustry.Text = string.Empty;
            TxtCreditLimit.Text = "0";
        }
        /// <summary>
        /// Copies row index of grdClients into the form. origClientNumber keeps the loaded number
        /// for TxtClientNumber_Leave to compare against. Here the value box is shown for any rule
        /// other than PriceOverrideDefault.
        /// </summary>
        private void LoadSelectedClientDetails(int index)
        {
            origClientNumber = grdClients[cClientNumber.Index, index].Value.ToString();
            TxtClientNumber.Text = origClientNumber;
            TxtClientName.Text = grdClients[cClientName.Index, index].Value.ToString();
            LblClientExist.Visible = false;
            TxtClientBillingAddress.Text = grdClients[cClientBillingInfo.Index, index].Value.ToString();
            TxtClientEmail.Text = grdClients[cClientEmail.Index, index].Value.ToString();
            TxtClientContactNo.Text = grdClients[cClientContactNo.Index, index].Value.ToString();
            TxtClientNote.Text = grdClients[cClientNote.Index, index].Value.ToString();
            BtnPriceOverrideRule.Text = grdClients[cClientPriceOverrideRule.Index, index].Value.ToString();
            TxtPriceOverrideValue.Text = grdClients[cClientPriceOverrideValue.Index, index].Value.ToString();
            BtnClientArea.Text = grdClients[cClientArea.Index, index].Value.ToString();
            BtnClientCity.Text = grdClients[cClientCity.Index, index].Value.ToString();
            BtnClientIndustry.Text = grdClients[cClientIndustry.Index, index].Value.ToString();
            // Formatted and trimmed the same way as in TxtCreditLimit_Leave.
            TxtCreditLimit.Text = FormatToDecimal(grdClients[cClientCreditLimit.Index, index].Value.ToString(), 2, false).Trim();
            if (BtnPriceOverrideRule.Text == PriceOverrideDefault)
            {
                TxtPriceOverrideValue.Visible = false;
                lblOverrideValue.Visible = false;
            }
            else
            {
                TxtPriceOverrideValue.Visible = true;
                lblOverrideValue.Visible = true;
            }
        }
        /// <summary>
        /// Returns the ClientID that was written, or 0 after showing an error. In add mode the ID
        /// is the company's highest ClientID plus one. For example, a maximum of 41 gives 42; with
        /// no clients MAX is NULL, NULL+1 is NULL, and IFNULL yields 1. In edit mode the ID comes
        /// from the grid's current row, so that row must still be the client being edited.
        /// </summary>
        private int SaveClientDetails()
        {
            int clientID = 0;
            try
            {
                this.Cursor = Cursors.WaitCursor;
                cmmMySql.Parameters.Clear();
                if (clientState == ClientState.Add)
                {
                    cmmMySql.CommandText = string.Format("SELECT IFNULL(MAX(ClientID) + 1, 1) FROM clients WHERE CompanyID = {0}", companyID);
                    clientID = Convert.ToInt32(cmmMySql.ExecuteScalar());
                    cmmMySql.CommandText = "INSERT INTO clients SET ";
                }
                else if (clientState == ClientState.Edit)
                {
                    clientID = Convert.ToInt32(grdClients[cClientID.Index, grdClients.CurrentRow.Index].Value.ToString());
                    cmmMySql.CommandText = "UPDATE clients SET ";
                }
                // One SET clause serves both INSERT and UPDATE. Only UPDATE gets the WHERE clause
                // added below.
                StringBuilder updateString = new StringBuilder();
                updateString.AppendFormat(" ClientID = '{0}', ", clientID.ToString());
                updateString.Append(" ClientNumber = @ClientNumber, ");
                updateString.Append(" Name = @Name, ");
                updateString.Append(" Email = @Email, ");
                updateString.Append(" BillingAddress = @BillingAddress, ");
                updateString.Append(" ContactNo = @ContactNo, ");
                updateString.AppendFormat(" CompanyID = '{0}', ", companyID);
                updateString.Append(" Note = @Note, ");
                updateString.Append(" Area = @Area, ");
                updateString.Append(" City = @City, ");
                updateString.Append(" Industry = @Industry, ");
                updateString.Append(" PriceOverrideRule = @PriceOverrideRule, ");
                updateString.Append(" PriceOverrideValue = @PriceOverrideValue, ");
                // Only walk-ins set Status here; for regular clients Status is left out of the
                // statement entirely.
                if (OptWalkIn.Checked) updateString.Append(" `Status` = 'WalkIn', ");
                // CreditLimit comes last and has no trailing comma. Every optional line added
                // before it, such as the Status line, must therefore end with a comma.
                updateString.Append(" CreditLimit = @CreditLimit");
                cmmMySql.Parameters.AddWithValue("@ClientNumber", TxtClientNumber.Text);
                cmmMySql.Parameters.AddWithValue("@Name", TxtClientName.Text);
                cmmMySql.Parameters.AddWithValue("@Email", TxtClientEmail.Text);
                cmmMySql.Parameters.AddWithValue("@BillingAddress", TxtClientBillingAddress.Text);
                cmmMySql.Parameters.AddWithValue("@ContactNo", TxtClientContactNo.Text);
                cmmMySql.Parameters.AddWithValue("@Note", TxtClientNote.Text);
                cmmMySql.Parameters.AddWithValue("@Area", BtnClientArea.Text);
                cmmMySql.Parameters.AddWithValue("@City", BtnClientCity.Text);
                cmmMySql.Parameters.AddWithValue("@Industry", BtnClientIndustry.Text);
                cmmMySql.Parameters.AddWithValue("@PriceOverrideRule", BtnPriceOverrideRule.Text);
                cmmMySql.Parameters.AddWithValue("@PriceOverrideValue", TxtPriceOverrideValue.Text);
                // Spaces are stripped before saving; for example, "1 500.00" becomes "1500.00".
                cmmMySql.Parameters.AddWithValue("@CreditLimit", TxtCreditLimit.Text.Replace(" ", ""));
                cmmMySql.CommandText += updateString.ToString();
                if (clientState == ClientState.Edit)
                {
                    cmmMySql.CommandText += string.Format(" WHERE ClientID = {0} AND CompanyID = {1}", clientID, companyID);
                }
                cmmMySql.ExecuteNonQuery();
                return clientID;
            }
            catch (Exception ex)
            {
                // The cursor is reset before the modal message so the message is not shown under a
                // wait cursor.
                this.Cursor = Cursors.Default;
                tConnectionStatus.Stop();
                ShowMessage("Problem saving client", ex.Message, "OK", string.Empty, true, false, false, MessageColor.Red);
                tConnectionStatus.Start();
                return 0;
            }
            finally
            {
                // Parameters are cleared on both success and failure so the shared command starts
                // empty for the next query.
                cmmMySql.Parameters.Clear();
                this.Cursor = Cursors.Default;
            }
        }
    }
}
